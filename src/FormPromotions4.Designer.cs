using Windows = Regent.Windows;
namespace RentaNor
{
    partial class FormPromotions4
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

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCustomer = new Regent.Windows.LabelRegent();
            this.txtIsPostedTag = new Regent.Windows.TextBoxRegent();
            this.promoMainInfo1 = new RentaNor.PromoMainInfo();
            this.gbxOptions = new Regent.Windows.GroupBoxRegent();
            this.chkSuperposeDiscountTicket = new DevExpress.XtraEditors.CheckEdit();
            this.chkOverlayAll = new DevExpress.XtraEditors.CheckEdit();
            this.chkManualOption = new DevExpress.XtraEditors.CheckEdit();
            this.spinBillCount = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chkBirthday = new DevExpress.XtraEditors.CheckEdit();
            this.chkBirthMonth = new DevExpress.XtraEditors.CheckEdit();
            this.promoOptions1 = new RentaNor.PromoOptions();
            this.tabControlRegent1 = new Regent.Windows.TabControlRegent();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.promoCustomerCondition1 = new RentaNor.PromoCustomerCondition();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.promoGoodsCondition1 = new RentaNor.PromoGoodsCondition();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.promoGoodsCondition2 = new RentaNor.PromoGoodsCondition();
            this.tabPromo = new DevExpress.XtraTab.XtraTabPage();
            this.chkInputTokenCoil = new Regent.Windows.CheckBoxRegent();
            this.cboxPrictWay = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cboxPrictType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.chkReturnTicketType = new Regent.Windows.CheckBoxRegent();
            this.chkLoopCalculate = new Regent.Windows.CheckBoxRegent();
            this.dgPromo = new Regent.Windows.DataGridViewRegent();
            this.gvPromo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
            this.promoVIPCondition1 = new RentaNor.PromoVIPCondition();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.dgRepeat = new DevExpress.XtraGrid.GridControl();
            this.gvRepeat = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnRepeat = new DevExpress.XtraEditors.SimpleButton();
            this.txtIsCancelTag = new Regent.Windows.TextBoxRegent();
            this.showDataControl1 = new RentaNor.ShowDataControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsPostedTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).BeginInit();
            this.gbxOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuperposeDiscountTicket.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverlayAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkManualOption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBillCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBirthday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBirthMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlRegent1)).BeginInit();
            this.tabControlRegent1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.tabPromo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkInputTokenCoil.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboxPrictWay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboxPrictType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReturnTicketType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLoopCalculate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPromo)).BeginInit();
            this.xtraTabPage6.SuspendLayout();
            this.xtraTabPage5.SuspendLayout();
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
            this.lblCustomer.Size = new System.Drawing.Size(799, 20);
            this.lblCustomer.TabIndex = 5;
            this.lblCustomer.Text = "4 - 买满立减(按货品)";
            this.lblCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIsPostedTag
            // 
            this.txtIsPostedTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIsPostedTag.EditValue = "未审核";
            this.txtIsPostedTag.Enabled = false;
            this.txtIsPostedTag.Location = new System.Drawing.Point(712, 1);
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
            this.promoMainInfo1.Size = new System.Drawing.Size(798, 230);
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
            this.gbxOptions.Controls.Add(this.chkManualOption);
            this.gbxOptions.Controls.Add(this.spinBillCount);
            this.gbxOptions.Controls.Add(this.labelControl2);
            this.gbxOptions.Controls.Add(this.labelControl1);
            this.gbxOptions.Controls.Add(this.chkBirthday);
            this.gbxOptions.Controls.Add(this.chkBirthMonth);
            this.gbxOptions.Controls.Add(this.promoOptions1);
            this.gbxOptions.Location = new System.Drawing.Point(3, 258);
            this.gbxOptions.Name = "gbxOptions";
            this.gbxOptions.Size = new System.Drawing.Size(790, 79);
            this.gbxOptions.TabIndex = 74;
            this.gbxOptions.Text = "促销选项";
            // 
            // chkSuperposeDiscountTicket
            // 
            this.chkSuperposeDiscountTicket.Location = new System.Drawing.Point(524, 52);
            this.chkSuperposeDiscountTicket.Name = "chkSuperposeDiscountTicket";
            this.chkSuperposeDiscountTicket.Properties.Caption = "叠加电子扣卷";
            this.chkSuperposeDiscountTicket.Size = new System.Drawing.Size(94, 19);
            this.chkSuperposeDiscountTicket.TabIndex = 83;
            // 
            // chkOverlayAll
            // 
            this.chkOverlayAll.Location = new System.Drawing.Point(443, 51);
            this.chkOverlayAll.Name = "chkOverlayAll";
            this.chkOverlayAll.Properties.Caption = "叠加全部";
            this.chkOverlayAll.Size = new System.Drawing.Size(75, 19);
            this.chkOverlayAll.TabIndex = 83;
            // 
            // chkManualOption
            // 
            this.chkManualOption.Location = new System.Drawing.Point(362, 52);
            this.chkManualOption.Name = "chkManualOption";
            this.chkManualOption.Properties.Caption = "手动激活";
            this.chkManualOption.Size = new System.Drawing.Size(75, 19);
            this.chkManualOption.TabIndex = 81;
            // 
            // spinBillCount
            // 
            this.spinBillCount.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinBillCount.Location = new System.Drawing.Point(259, 53);
            this.spinBillCount.Name = "spinBillCount";
            this.spinBillCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinBillCount.Size = new System.Drawing.Size(40, 20);
            this.spinBillCount.TabIndex = 79;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(305, 56);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 14);
            this.labelControl2.TabIndex = 78;
            this.labelControl2.Text = "张单据";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(180, 55);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 14);
            this.labelControl1.TabIndex = 78;
            this.labelControl1.Text = "最多允许促销";
            // 
            // chkBirthday
            // 
            this.chkBirthday.Location = new System.Drawing.Point(98, 52);
            this.chkBirthday.Name = "chkBirthday";
            this.chkBirthday.Properties.Caption = "生日当日";
            this.chkBirthday.Size = new System.Drawing.Size(75, 19);
            this.chkBirthday.TabIndex = 77;
            this.chkBirthday.CheckedChanged += new System.EventHandler(this.chkBirthday_CheckedChanged);
            // 
            // chkBirthMonth
            // 
            this.chkBirthMonth.Location = new System.Drawing.Point(16, 52);
            this.chkBirthMonth.Name = "chkBirthMonth";
            this.chkBirthMonth.Properties.Caption = "生日当月";
            this.chkBirthMonth.Size = new System.Drawing.Size(76, 19);
            this.chkBirthMonth.TabIndex = 77;
            this.chkBirthMonth.CheckedChanged += new System.EventHandler(this.chkBirthMonth_CheckedChanged);
            // 
            // promoOptions1
            // 
            this.promoOptions1.CantExchange = false;
            this.promoOptions1.CantUseValueCard = false;
            this.promoOptions1.Language = "A";
            this.promoOptions1.Location = new System.Drawing.Point(8, 25);
            this.promoOptions1.Name = "promoOptions1";
            this.promoOptions1.OnlyVip = false;
            this.promoOptions1.ReturnID = 0;
            this.promoOptions1.ReturnMessage = "没有数据";
            this.promoOptions1.Size = new System.Drawing.Size(539, 24);
            this.promoOptions1.TabIndex = 76;
            this.promoOptions1.VipNotDiscount = false;
            this.promoOptions1.VipNotIntegral = false;
            // 
            // tabControlRegent1
            // 
            this.tabControlRegent1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlRegent1.Location = new System.Drawing.Point(4, 340);
            this.tabControlRegent1.Margin = new System.Windows.Forms.Padding(1);
            this.tabControlRegent1.Name = "tabControlRegent1";
            this.tabControlRegent1.SelectedTabPage = this.xtraTabPage1;
            this.tabControlRegent1.Size = new System.Drawing.Size(795, 186);
            this.tabControlRegent1.TabIndex = 75;
            this.tabControlRegent1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.tabPromo,
            this.xtraTabPage6,
            this.xtraTabPage5});
            this.tabControlRegent1.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabControlRegent1_SelectedPageChanging);
            this.tabControlRegent1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControlRegent1_MouseDown);
            this.tabControlRegent1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabControlRegent1_MouseMove);
            this.tabControlRegent1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabControlRegent1_MouseUp);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.promoCustomerCondition1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(789, 157);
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
            this.promoCustomerCondition1.Size = new System.Drawing.Size(789, 157);
            this.promoCustomerCondition1.TabIndex = 0;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.promoGoodsCondition1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(789, 110);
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
            this.promoGoodsCondition1.Size = new System.Drawing.Size(789, 110);
            this.promoGoodsCondition1.TabIndex = 0;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.promoGoodsCondition2);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(789, 110);
            this.xtraTabPage3.Text = "&3.促销货品内容";
            // 
            // promoGoodsCondition2
            // 
            this.promoGoodsCondition2.DataSource = null;
            this.promoGoodsCondition2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.promoGoodsCondition2.GroupType = 1;
            this.promoGoodsCondition2.GroupVisible = true;
            this.promoGoodsCondition2.Language = "A";
            this.promoGoodsCondition2.Location = new System.Drawing.Point(0, 0);
            this.promoGoodsCondition2.Name = "promoGoodsCondition2";
            this.promoGoodsCondition2.ReturnID = 0;
            this.promoGoodsCondition2.ReturnMessage = "没有数据";
            this.promoGoodsCondition2.Size = new System.Drawing.Size(789, 110);
            this.promoGoodsCondition2.TabIndex = 0;
            // 
            // tabPromo
            // 
            this.tabPromo.Controls.Add(this.chkInputTokenCoil);
            this.tabPromo.Controls.Add(this.cboxPrictWay);
            this.tabPromo.Controls.Add(this.labelControl4);
            this.tabPromo.Controls.Add(this.cboxPrictType);
            this.tabPromo.Controls.Add(this.labelControl3);
            this.tabPromo.Controls.Add(this.chkReturnTicketType);
            this.tabPromo.Controls.Add(this.chkLoopCalculate);
            this.tabPromo.Controls.Add(this.dgPromo);
            this.tabPromo.Name = "tabPromo";
            this.tabPromo.Size = new System.Drawing.Size(789, 110);
            this.tabPromo.Text = "&4.促销方式";
            // 
            // chkInputTokenCoil
            // 
            this.chkInputTokenCoil.Location = new System.Drawing.Point(603, 0);
            this.chkInputTokenCoil.Name = "chkInputTokenCoil";
            this.chkInputTokenCoil.Properties.Caption = "电子券";
            this.chkInputTokenCoil.Size = new System.Drawing.Size(75, 19);
            this.chkInputTokenCoil.TabIndex = 26;
            // 
            // cboxPrictWay
            // 
            this.cboxPrictWay.Location = new System.Drawing.Point(475, 0);
            this.cboxPrictWay.Name = "cboxPrictWay";
            this.cboxPrictWay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboxPrictWay.Properties.Items.AddRange(new object[] {
            "0 - 立减金额",
            "1 - 赠送金额"});
            this.cboxPrictWay.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboxPrictWay.Size = new System.Drawing.Size(122, 20);
            this.cboxPrictWay.TabIndex = 25;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(397, 3);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(72, 14);
            this.labelControl4.TabIndex = 24;
            this.labelControl4.Text = "价格计算方式";
            // 
            // cboxPrictType
            // 
            this.cboxPrictType.Location = new System.Drawing.Point(266, 0);
            this.cboxPrictType.Name = "cboxPrictType";
            this.cboxPrictType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboxPrictType.Properties.Items.AddRange(new object[] {
            "0 - 生意额",
            "1 - 吊牌额"});
            this.cboxPrictType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboxPrictType.Size = new System.Drawing.Size(118, 20);
            this.cboxPrictType.TabIndex = 23;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(188, 3);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(72, 14);
            this.labelControl3.TabIndex = 22;
            this.labelControl3.Text = "价格计算类型";
            // 
            // chkReturnTicketType
            // 
            this.chkReturnTicketType.Location = new System.Drawing.Point(95, 0);
            this.chkReturnTicketType.Name = "chkReturnTicketType";
            this.chkReturnTicketType.Properties.Caption = "返券方式";
            this.chkReturnTicketType.Size = new System.Drawing.Size(75, 19);
            this.chkReturnTicketType.TabIndex = 15;
            // 
            // chkLoopCalculate
            // 
            this.chkLoopCalculate.Location = new System.Drawing.Point(5, 0);
            this.chkLoopCalculate.Name = "chkLoopCalculate";
            this.chkLoopCalculate.Properties.Caption = "循环计算";
            this.chkLoopCalculate.Size = new System.Drawing.Size(75, 19);
            this.chkLoopCalculate.TabIndex = 14;
            // 
            // dgPromo
            // 
            this.dgPromo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgPromo.Location = new System.Drawing.Point(0, 20);
            this.dgPromo.MainView = this.gvPromo;
            this.dgPromo.Name = "dgPromo";
            this.dgPromo.Size = new System.Drawing.Size(789, 90);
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
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.promoVIPCondition1);
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.Size = new System.Drawing.Size(789, 110);
            this.xtraTabPage6.Text = "&5.促销会员";
            // 
            // promoVIPCondition1
            // 
            this.promoVIPCondition1.DataSource = null;
            this.promoVIPCondition1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.promoVIPCondition1.Location = new System.Drawing.Point(0, 0);
            this.promoVIPCondition1.Name = "promoVIPCondition1";
            this.promoVIPCondition1.Size = new System.Drawing.Size(789, 110);
            this.promoVIPCondition1.TabIndex = 2;
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.dgRepeat);
            this.xtraTabPage5.Controls.Add(this.btnRepeat);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(789, 110);
            this.xtraTabPage5.Text = "叠加";
            // 
            // dgRepeat
            // 
            this.dgRepeat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgRepeat.Location = new System.Drawing.Point(3, 33);
            this.dgRepeat.MainView = this.gvRepeat;
            this.dgRepeat.Name = "dgRepeat";
            this.dgRepeat.Size = new System.Drawing.Size(783, 71);
            this.dgRepeat.TabIndex = 7;
            this.dgRepeat.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRepeat});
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
            this.btnRepeat.Location = new System.Drawing.Point(3, 7);
            this.btnRepeat.Name = "btnRepeat";
            this.btnRepeat.Size = new System.Drawing.Size(75, 23);
            this.btnRepeat.TabIndex = 6;
            this.btnRepeat.Text = "叠加";
            this.btnRepeat.Click += new System.EventHandler(this.btnRepeat_Click);
            // 
            // txtIsCancelTag
            // 
            this.txtIsCancelTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIsCancelTag.EditValue = "未取消";
            this.txtIsCancelTag.Enabled = false;
            this.txtIsCancelTag.Location = new System.Drawing.Point(643, 1);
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
            this.showDataControl1.Location = new System.Drawing.Point(3, 528);
            this.showDataControl1.Name = "showDataControl1";
            this.showDataControl1.ReturnID = 0;
            this.showDataControl1.ReturnMessage = "没有数据";
            this.showDataControl1.Size = new System.Drawing.Size(795, 38);
            this.showDataControl1.TabIndex = 78;
            // 
            // FormPromotions4
            // 
            this.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.Controls.Add(this.tabControlRegent1);
            this.Controls.Add(this.showDataControl1);
            this.Controls.Add(this.txtIsCancelTag);
            this.Controls.Add(this.gbxOptions);
            this.Controls.Add(this.promoMainInfo1);
            this.Controls.Add(this.txtIsPostedTag);
            this.Controls.Add(this.lblCustomer);
            this.Name = "FormPromotions4";
            this.Size = new System.Drawing.Size(799, 571);
            this.Load += new System.EventHandler(this.FormPromotions4_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtIsPostedTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).EndInit();
            this.gbxOptions.ResumeLayout(false);
            this.gbxOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuperposeDiscountTicket.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverlayAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkManualOption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBillCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBirthday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBirthMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlRegent1)).EndInit();
            this.tabControlRegent1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            this.tabPromo.ResumeLayout(false);
            this.tabPromo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkInputTokenCoil.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboxPrictWay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboxPrictType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReturnTicketType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLoopCalculate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPromo)).EndInit();
            this.xtraTabPage6.ResumeLayout(false);
            this.xtraTabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRepeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRepeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsCancelTag.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Windows.LabelRegent lblCustomer;
        private Windows.TextBoxRegent txtIsPostedTag;
        private PromoMainInfo promoMainInfo1;
        private Windows.GroupBoxRegent gbxOptions;
        private Windows.TabControlRegent tabControlRegent1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage tabPromo;
        private PromoOptions promoOptions1;
        private PromoCustomerCondition promoCustomerCondition1;
        private PromoGoodsCondition promoGoodsCondition1;
        private PromoGoodsCondition promoGoodsCondition2;
        private Windows.CheckBoxRegent chkLoopCalculate;
        private Windows.DataGridViewRegent dgPromo;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPromo;
        private Windows.TextBoxRegent txtIsCancelTag;
        private Windows.CheckBoxRegent chkReturnTicketType;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraGrid.GridControl dgRepeat;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRepeat;
        private DevExpress.XtraEditors.SimpleButton btnRepeat;
        private DevExpress.XtraEditors.CheckEdit chkBirthMonth;
        private DevExpress.XtraEditors.CheckEdit chkBirthday;
        private DevExpress.XtraEditors.SpinEdit spinBillCount;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cboxPrictType;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private ShowDataControl showDataControl1;
        private DevExpress.XtraEditors.CheckEdit chkManualOption;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private PromoVIPCondition promoVIPCondition1;
        private DevExpress.XtraEditors.CheckEdit chkOverlayAll;
        private DevExpress.XtraEditors.ComboBoxEdit cboxPrictWay;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit chkSuperposeDiscountTicket;
        private Windows.CheckBoxRegent chkInputTokenCoil;
    }
}
