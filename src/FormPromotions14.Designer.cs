namespace RentaNor
{
    partial class FormPromotions14
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblCustomer = new Regent.Windows.LabelRegent();
            this.txtIsPostedTag = new Regent.Windows.TextBoxRegent();
            this.promoMainInfo1 = new PromoMainInfo();
            this.gbxOptions = new Regent.Windows.GroupBoxRegent();
            this.bmsVip = new Torvoza.Controls.ButtonEditMultiSelect();
            this.chkSuperposeDiscountTicket = new DevExpress.XtraEditors.CheckEdit();
            this.labelRegent1 = new Regent.Windows.LabelRegent();
            this.btePaymentID = new Regent.Windows.ButtonEditRegent();
            this.txtCount = new Regent.Windows.TextBoxRegent();
            this.labelRegent5 = new Regent.Windows.LabelRegent();
            this.cbmTokenCoilType = new Regent.Windows.ComboBoxEditRegent();
            this.lblWarehouse = new Regent.Windows.LabelRegent();
            this.txtDiscount = new Regent.Windows.TextBoxRegent();
            this.labelRegent4 = new Regent.Windows.LabelRegent();
            this.txtAmount = new Regent.Windows.TextBoxRegent();
            this.labelRegent3 = new Regent.Windows.LabelRegent();
            this.txtIntegralAmount = new Regent.Windows.TextBoxRegent();
            this.labelRegent2 = new Regent.Windows.LabelRegent();
            this.lblShop = new Regent.Windows.LabelRegent();
            this.tabControlRegent1 = new Regent.Windows.TabControlRegent();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.promoCustomerCondition1 = new PromoCustomerCondition();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.promoGoodsCondition1 = new PromoGoodsCondition();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.promoGoodsCondition2 = new PromoGoodsCondition();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.chkLoopCalculate = new Regent.Windows.CheckBoxRegent();
            this.dgPromo = new Regent.Windows.DataGridViewRegent();
            this.gvPromo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.dgRepeat = new DevExpress.XtraGrid.GridControl();
            this.gvRepeat = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnRepeat = new DevExpress.XtraEditors.SimpleButton();
            this.txtIsCancelTag = new Regent.Windows.TextBoxRegent();
            this.showDataControl1 = new ShowDataControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsPostedTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).BeginInit();
            this.gbxOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmsVip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuperposeDiscountTicket.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btePaymentID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmTokenCoilType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIntegralAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlRegent1)).BeginInit();
            this.tabControlRegent1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.xtraTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLoopCalculate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPromo)).BeginInit();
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
            this.lblCustomer.Size = new System.Drawing.Size(767, 20);
            this.lblCustomer.TabIndex = 5;
            this.lblCustomer.Text = "14 - 代用券兑换货品";
            this.lblCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIsPostedTag
            // 
            this.txtIsPostedTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIsPostedTag.EditValue = "未审核";
            this.txtIsPostedTag.Enabled = false;
            this.txtIsPostedTag.Location = new System.Drawing.Point(680, 1);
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
            this.promoMainInfo1.Size = new System.Drawing.Size(766, 230);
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
            this.gbxOptions.Controls.Add(this.bmsVip);
            this.gbxOptions.Controls.Add(this.chkSuperposeDiscountTicket);
            this.gbxOptions.Controls.Add(this.labelRegent1);
            this.gbxOptions.Controls.Add(this.btePaymentID);
            this.gbxOptions.Controls.Add(this.txtCount);
            this.gbxOptions.Controls.Add(this.labelRegent5);
            this.gbxOptions.Controls.Add(this.cbmTokenCoilType);
            this.gbxOptions.Controls.Add(this.lblWarehouse);
            this.gbxOptions.Controls.Add(this.txtDiscount);
            this.gbxOptions.Controls.Add(this.labelRegent4);
            this.gbxOptions.Controls.Add(this.txtAmount);
            this.gbxOptions.Controls.Add(this.labelRegent3);
            this.gbxOptions.Controls.Add(this.txtIntegralAmount);
            this.gbxOptions.Controls.Add(this.labelRegent2);
            this.gbxOptions.Controls.Add(this.lblShop);
            this.gbxOptions.Location = new System.Drawing.Point(4, 258);
            this.gbxOptions.Name = "gbxOptions";
            this.gbxOptions.Size = new System.Drawing.Size(757, 79);
            this.gbxOptions.TabIndex = 74;
            this.gbxOptions.Text = "代用券选项";
            // 
            // bmsVip
            // 
            this.bmsVip.Caption = "多选控件";
            this.bmsVip.EnterMoveNextControl = true;
            this.bmsVip.Location = new System.Drawing.Point(70, 27);
            this.bmsVip.Name = "bmsVip";
            this.bmsVip.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bmsVip.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.bmsVip.Size = new System.Drawing.Size(106, 20);
            this.bmsVip.TabIndex = 93;
            // 
            // chkSuperposeDiscountTicket
            // 
            this.chkSuperposeDiscountTicket.Location = new System.Drawing.Point(645, 27);
            this.chkSuperposeDiscountTicket.Name = "chkSuperposeDiscountTicket";
            this.chkSuperposeDiscountTicket.Properties.Caption = "叠加电子扣卷";
            this.chkSuperposeDiscountTicket.Size = new System.Drawing.Size(95, 19);
            this.chkSuperposeDiscountTicket.TabIndex = 92;
            // 
            // labelRegent1
            // 
            this.labelRegent1.AutoSize = true;
            this.labelRegent1.BackColor = System.Drawing.Color.Transparent;
            this.labelRegent1.Location = new System.Drawing.Point(8, 57);
            this.labelRegent1.Name = "labelRegent1";
            this.labelRegent1.Size = new System.Drawing.Size(55, 14);
            this.labelRegent1.TabIndex = 80;
            this.labelRegent1.Text = "付款方式";
            // 
            // btePaymentID
            // 
            this.btePaymentID.EnterMoveNextControl = true;
            this.btePaymentID.Location = new System.Drawing.Point(70, 54);
            this.btePaymentID.Name = "btePaymentID";
            this.btePaymentID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btePaymentID.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.btePaymentID.Size = new System.Drawing.Size(106, 20);
            this.btePaymentID.TabIndex = 91;
            this.btePaymentID.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btePaymentID_ButtonClick);
            // 
            // txtCount
            // 
            this.txtCount.EditValue = "1";
            this.txtCount.EnterMoveNextControl = true;
            this.txtCount.Location = new System.Drawing.Point(645, 53);
            this.txtCount.Name = "txtCount";
            this.txtCount.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.txtCount.Size = new System.Drawing.Size(106, 20);
            this.txtCount.TabIndex = 89;
            // 
            // labelRegent5
            // 
            this.labelRegent5.AutoSize = true;
            this.labelRegent5.BackColor = System.Drawing.Color.Transparent;
            this.labelRegent5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelRegent5.ForeColor = System.Drawing.Color.Black;
            this.labelRegent5.Location = new System.Drawing.Point(543, 57);
            this.labelRegent5.Name = "labelRegent5";
            this.labelRegent5.Size = new System.Drawing.Size(95, 12);
            this.labelRegent5.TabIndex = 90;
            this.labelRegent5.Text = "每张VIP生成张数";
            // 
            // cbmTokenCoilType
            // 
            this.cbmTokenCoilType.dictExists = false;
            this.cbmTokenCoilType.dictSel = true;
            this.cbmTokenCoilType.dictType = Regent.Generic.WsRegentGeneric.DictType.TokenCoilCategory;
            this.cbmTokenCoilType.EnterMoveNextControl = true;
            this.cbmTokenCoilType.IsInited = false;
            this.cbmTokenCoilType.Location = new System.Drawing.Point(424, 26);
            this.cbmTokenCoilType.Name = "cbmTokenCoilType";
            this.cbmTokenCoilType.OnlyInitOneTime = true;
            this.cbmTokenCoilType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbmTokenCoilType.Size = new System.Drawing.Size(106, 20);
            this.cbmTokenCoilType.TabIndex = 87;
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.AutoSize = true;
            this.lblWarehouse.BackColor = System.Drawing.Color.Transparent;
            this.lblWarehouse.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWarehouse.ForeColor = System.Drawing.Color.Black;
            this.lblWarehouse.Location = new System.Drawing.Point(389, 28);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(29, 12);
            this.lblWarehouse.TabIndex = 88;
            this.lblWarehouse.Text = "类别";
            // 
            // txtDiscount
            // 
            this.txtDiscount.EditValue = "1";
            this.txtDiscount.EnterMoveNextControl = true;
            this.txtDiscount.Location = new System.Drawing.Point(424, 53);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.txtDiscount.Size = new System.Drawing.Size(106, 20);
            this.txtDiscount.TabIndex = 85;
            // 
            // labelRegent4
            // 
            this.labelRegent4.AutoSize = true;
            this.labelRegent4.BackColor = System.Drawing.Color.Transparent;
            this.labelRegent4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelRegent4.ForeColor = System.Drawing.Color.Black;
            this.labelRegent4.Location = new System.Drawing.Point(389, 57);
            this.labelRegent4.Name = "labelRegent4";
            this.labelRegent4.Size = new System.Drawing.Size(29, 12);
            this.labelRegent4.TabIndex = 86;
            this.labelRegent4.Text = "折扣";
            // 
            // txtAmount
            // 
            this.txtAmount.EditValue = "";
            this.txtAmount.EnterMoveNextControl = true;
            this.txtAmount.Location = new System.Drawing.Point(262, 52);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.txtAmount.Size = new System.Drawing.Size(106, 20);
            this.txtAmount.TabIndex = 83;
            // 
            // labelRegent3
            // 
            this.labelRegent3.AutoSize = true;
            this.labelRegent3.BackColor = System.Drawing.Color.Transparent;
            this.labelRegent3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelRegent3.ForeColor = System.Drawing.Color.Black;
            this.labelRegent3.Location = new System.Drawing.Point(228, 55);
            this.labelRegent3.Name = "labelRegent3";
            this.labelRegent3.Size = new System.Drawing.Size(29, 12);
            this.labelRegent3.TabIndex = 84;
            this.labelRegent3.Text = "金额";
            // 
            // txtIntegralAmount
            // 
            this.txtIntegralAmount.EditValue = "0";
            this.txtIntegralAmount.EnterMoveNextControl = true;
            this.txtIntegralAmount.Location = new System.Drawing.Point(262, 27);
            this.txtIntegralAmount.Name = "txtIntegralAmount";
            this.txtIntegralAmount.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.txtIntegralAmount.Size = new System.Drawing.Size(106, 20);
            this.txtIntegralAmount.TabIndex = 81;
            // 
            // labelRegent2
            // 
            this.labelRegent2.AutoSize = true;
            this.labelRegent2.BackColor = System.Drawing.Color.Transparent;
            this.labelRegent2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelRegent2.ForeColor = System.Drawing.Color.Black;
            this.labelRegent2.Location = new System.Drawing.Point(204, 30);
            this.labelRegent2.Name = "labelRegent2";
            this.labelRegent2.Size = new System.Drawing.Size(53, 12);
            this.labelRegent2.TabIndex = 82;
            this.labelRegent2.Text = "减少积分";
            // 
            // lblShop
            // 
            this.lblShop.AutoSize = true;
            this.lblShop.BackColor = System.Drawing.Color.Transparent;
            this.lblShop.Location = new System.Drawing.Point(25, 30);
            this.lblShop.Name = "lblShop";
            this.lblShop.Size = new System.Drawing.Size(38, 14);
            this.lblShop.TabIndex = 78;
            this.lblShop.Text = "VIP卡";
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
            this.tabControlRegent1.Size = new System.Drawing.Size(763, 180);
            this.tabControlRegent1.TabIndex = 75;
            this.tabControlRegent1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage5});
            this.tabControlRegent1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControlRegent1_MouseDown);
            this.tabControlRegent1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabControlRegent1_MouseMove);
            this.tabControlRegent1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabControlRegent1_MouseUp);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.promoCustomerCondition1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(757, 151);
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
            this.promoCustomerCondition1.Size = new System.Drawing.Size(757, 151);
            this.promoCustomerCondition1.TabIndex = 0;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.promoGoodsCondition1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(757, 73);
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
            this.promoGoodsCondition1.Size = new System.Drawing.Size(757, 73);
            this.promoGoodsCondition1.TabIndex = 0;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.promoGoodsCondition2);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.PageVisible = false;
            this.xtraTabPage3.Size = new System.Drawing.Size(757, 73);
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
            this.promoGoodsCondition2.Size = new System.Drawing.Size(757, 73);
            this.promoGoodsCondition2.TabIndex = 0;
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.chkLoopCalculate);
            this.xtraTabPage4.Controls.Add(this.dgPromo);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(757, 73);
            this.xtraTabPage4.Text = "&4.促销代用券";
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
            this.dgPromo.Size = new System.Drawing.Size(757, 53);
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
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.dgRepeat);
            this.xtraTabPage5.Controls.Add(this.btnRepeat);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(757, 73);
            this.xtraTabPage5.Text = "叠加";
            // 
            // dgRepeat
            // 
            this.dgRepeat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgRepeat.Location = new System.Drawing.Point(3, 34);
            this.dgRepeat.MainView = this.gvRepeat;
            this.dgRepeat.Name = "dgRepeat";
            this.dgRepeat.Size = new System.Drawing.Size(751, 36);
            this.dgRepeat.TabIndex = 23;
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
            this.btnRepeat.Location = new System.Drawing.Point(3, 5);
            this.btnRepeat.Name = "btnRepeat";
            this.btnRepeat.Size = new System.Drawing.Size(75, 23);
            this.btnRepeat.TabIndex = 22;
            this.btnRepeat.Text = "叠加";
            this.btnRepeat.Click += new System.EventHandler(this.btnRepeat_Click);
            // 
            // txtIsCancelTag
            // 
            this.txtIsCancelTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIsCancelTag.EditValue = "未取消";
            this.txtIsCancelTag.Enabled = false;
            this.txtIsCancelTag.Location = new System.Drawing.Point(611, 1);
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
            this.showDataControl1.Location = new System.Drawing.Point(0, 525);
            this.showDataControl1.Name = "showDataControl1";
            this.showDataControl1.ReturnID = 0;
            this.showDataControl1.ReturnMessage = "没有数据";
            this.showDataControl1.Size = new System.Drawing.Size(763, 38);
            this.showDataControl1.TabIndex = 78;
            // 
            // FormPromotions14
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
            this.Name = "FormPromotions14";
            this.Size = new System.Drawing.Size(767, 568);
            this.Load += new System.EventHandler(this.FormPromotions8_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtIsPostedTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).EndInit();
            this.gbxOptions.ResumeLayout(false);
            this.gbxOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmsVip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuperposeDiscountTicket.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btePaymentID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmTokenCoilType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIntegralAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlRegent1)).EndInit();
            this.tabControlRegent1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkLoopCalculate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPromo)).EndInit();
            this.xtraTabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRepeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRepeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsCancelTag.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Regent.Windows.LabelRegent lblCustomer;
        private Regent.Windows.TextBoxRegent txtIsPostedTag;
        private PromoMainInfo promoMainInfo1;
        private Regent.Windows.GroupBoxRegent gbxOptions;
        private Regent.Windows.TabControlRegent tabControlRegent1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private PromoCustomerCondition promoCustomerCondition1;
        private PromoGoodsCondition promoGoodsCondition1;
        private PromoGoodsCondition promoGoodsCondition2;
        private Regent.Windows.CheckBoxRegent chkLoopCalculate;
        private Regent.Windows.DataGridViewRegent dgPromo;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPromo;
        private Regent.Windows.TextBoxRegent txtIsCancelTag;
        private Regent.Windows.LabelRegent labelRegent1;
        private Regent.Windows.LabelRegent lblShop;
        private Regent.Windows.TextBoxRegent txtDiscount;
        private Regent.Windows.LabelRegent labelRegent4;
        private Regent.Windows.TextBoxRegent txtAmount;
        private Regent.Windows.LabelRegent labelRegent3;
        private Regent.Windows.TextBoxRegent txtIntegralAmount;
        private Regent.Windows.LabelRegent labelRegent2;
        private Regent.Windows.TextBoxRegent txtCount;
        private Regent.Windows.LabelRegent labelRegent5;
        private Regent.Windows.ComboBoxEditRegent cbmTokenCoilType;
        private Regent.Windows.LabelRegent lblWarehouse;
        private Regent.Windows.ButtonEditRegent btePaymentID;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraGrid.GridControl dgRepeat;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRepeat;
        private DevExpress.XtraEditors.SimpleButton btnRepeat;
        private ShowDataControl showDataControl1;
        private DevExpress.XtraEditors.CheckEdit chkSuperposeDiscountTicket;
        private Torvoza.Controls.ButtonEditMultiSelect bmsVip;
    }
}
