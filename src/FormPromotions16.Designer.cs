namespace RentaNor
{
    partial class FormPromotions16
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.lblCustomer = new Dorvitec.Windows.LabelDorvitec();
            this.txtIsPostedTag = new Dorvitec.Windows.TextBoxDorvitec();
            this.promoMainInfo1 = new RentaNor.PromoMainInfo();
            this.txtIsCancelTag = new Dorvitec.Windows.TextBoxDorvitec();
            this.gbxOptions = new Dorvitec.Windows.GroupBoxDorvitec();
            this.chkManualOption = new DevExpress.XtraEditors.CheckEdit();
            this.spinBillCount = new DevExpress.XtraEditors.SpinEdit();
            this.chkSuperposeDiscountTicket = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.chkOverlayAll = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chkBirthday = new DevExpress.XtraEditors.CheckEdit();
            this.chkBirthMonth = new DevExpress.XtraEditors.CheckEdit();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.dgRepeat = new DevExpress.XtraGrid.GridControl();
            this.gvRepeat = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnRepeat = new DevExpress.XtraEditors.SimpleButton();
            this.tabPromo = new DevExpress.XtraTab.XtraTabPage();
            this.dgPromo = new Dorvitec.Windows.DataGridViewDorvitec();
            this.gvPromo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.promoGoodsCondition2 = new RentaNor.PromoGoodsCondition();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.promoCustomerCondition1 = new RentaNor.PromoCustomerCondition();
            this.tabControlDorvitec1 = new Dorvitec.Windows.TabControlDorvitec();
            this.showDataControl1 = new RentaNor.ShowDataControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsPostedTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsCancelTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).BeginInit();
            this.gbxOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkManualOption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBillCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuperposeDiscountTicket.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverlayAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBirthday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBirthMonth.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRepeat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRepeat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.tabPromo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPromo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDorvitec1)).BeginInit();
            this.tabControlDorvitec1.SuspendLayout();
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
            this.lblCustomer.Text = "16 - VIP积分倍数";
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
            // gbxOptions
            // 
            this.gbxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxOptions.Controls.Add(this.chkManualOption);
            this.gbxOptions.Controls.Add(this.spinBillCount);
            this.gbxOptions.Controls.Add(this.chkSuperposeDiscountTicket);
            this.gbxOptions.Controls.Add(this.labelControl2);
            this.gbxOptions.Controls.Add(this.chkOverlayAll);
            this.gbxOptions.Controls.Add(this.labelControl1);
            this.gbxOptions.Controls.Add(this.chkBirthday);
            this.gbxOptions.Controls.Add(this.chkBirthMonth);
            this.gbxOptions.Location = new System.Drawing.Point(3, 258);
            this.gbxOptions.Name = "gbxOptions";
            this.gbxOptions.Size = new System.Drawing.Size(601, 72);
            this.gbxOptions.TabIndex = 77;
            this.gbxOptions.Text = "促销选项";
            // 
            // chkManualOption
            // 
            this.chkManualOption.Location = new System.Drawing.Point(15, 48);
            this.chkManualOption.Name = "chkManualOption";
            this.chkManualOption.Properties.AutoWidth = true;
            this.chkManualOption.Properties.Caption = "手动激活";
            this.chkManualOption.Size = new System.Drawing.Size(70, 19);
            this.chkManualOption.TabIndex = 84;
            // 
            // spinBillCount
            // 
            this.spinBillCount.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinBillCount.Location = new System.Drawing.Point(475, 25);
            this.spinBillCount.Name = "spinBillCount";
            this.spinBillCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinBillCount.Size = new System.Drawing.Size(40, 20);
            this.spinBillCount.TabIndex = 82;
            // 
            // chkSuperposeDiscountTicket
            // 
            this.chkSuperposeDiscountTicket.Location = new System.Drawing.Point(293, 23);
            this.chkSuperposeDiscountTicket.Name = "chkSuperposeDiscountTicket";
            this.chkSuperposeDiscountTicket.Properties.Caption = "叠加电子扣卷";
            this.chkSuperposeDiscountTicket.Size = new System.Drawing.Size(97, 19);
            this.chkSuperposeDiscountTicket.TabIndex = 83;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(521, 28);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 14);
            this.labelControl2.TabIndex = 80;
            this.labelControl2.Text = "张单据";
            // 
            // chkOverlayAll
            // 
            this.chkOverlayAll.Location = new System.Drawing.Point(212, 24);
            this.chkOverlayAll.Name = "chkOverlayAll";
            this.chkOverlayAll.Properties.Caption = "叠加全部";
            this.chkOverlayAll.Size = new System.Drawing.Size(75, 19);
            this.chkOverlayAll.TabIndex = 83;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(396, 27);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 14);
            this.labelControl1.TabIndex = 81;
            this.labelControl1.Text = "最多允许促销";
            // 
            // chkBirthday
            // 
            this.chkBirthday.Location = new System.Drawing.Point(119, 24);
            this.chkBirthday.Name = "chkBirthday";
            this.chkBirthday.Properties.Caption = "生日当日";
            this.chkBirthday.Size = new System.Drawing.Size(75, 19);
            this.chkBirthday.TabIndex = 77;
            this.chkBirthday.CheckedChanged += new System.EventHandler(this.chkBirthday_CheckedChanged);
            // 
            // chkBirthMonth
            // 
            this.chkBirthMonth.Location = new System.Drawing.Point(15, 23);
            this.chkBirthMonth.Name = "chkBirthMonth";
            this.chkBirthMonth.Properties.Caption = "生日当月";
            this.chkBirthMonth.Size = new System.Drawing.Size(75, 19);
            this.chkBirthMonth.TabIndex = 77;
            this.chkBirthMonth.CheckedChanged += new System.EventHandler(this.chkBirthMonth_CheckedChanged);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.dgRepeat);
            this.xtraTabPage2.Controls.Add(this.btnRepeat);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(600, 97);
            this.xtraTabPage2.Text = "&4.叠加";
            // 
            // dgRepeat
            // 
            this.dgRepeat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgRepeat.Location = new System.Drawing.Point(3, 32);
            this.dgRepeat.MainView = this.gvRepeat;
            this.dgRepeat.Name = "dgRepeat";
            this.dgRepeat.Size = new System.Drawing.Size(594, 62);
            this.dgRepeat.TabIndex = 23;
            this.dgRepeat.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRepeat,
            this.gridView1});
            // 
            // gvRepeat
            // 
            this.gvRepeat.GridControl = this.dgRepeat;
            this.gvRepeat.Name = "gvRepeat";
            this.gvRepeat.OptionsBehavior.Editable = false;
            this.gvRepeat.OptionsCustomization.AllowFilter = false;
            this.gvRepeat.OptionsView.ShowGroupPanel = false;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.dgRepeat;
            this.gridView1.Name = "gridView1";
            // 
            // btnRepeat
            // 
            this.btnRepeat.Location = new System.Drawing.Point(3, 3);
            this.btnRepeat.Name = "btnRepeat";
            this.btnRepeat.Size = new System.Drawing.Size(75, 23);
            this.btnRepeat.TabIndex = 22;
            this.btnRepeat.Text = "叠加";
            this.btnRepeat.Click += new System.EventHandler(this.btnRepeat_Click);
            // 
            // tabPromo
            // 
            this.tabPromo.Controls.Add(this.dgPromo);
            this.tabPromo.Name = "tabPromo";
            this.tabPromo.Size = new System.Drawing.Size(600, 97);
            this.tabPromo.Text = "&3.促销方式";
            // 
            // dgPromo
            // 
            this.dgPromo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPromo.Location = new System.Drawing.Point(0, 0);
            this.dgPromo.MainView = this.gvPromo;
            this.dgPromo.Name = "dgPromo";
            this.dgPromo.Size = new System.Drawing.Size(600, 97);
            this.dgPromo.TabIndex = 13;
            this.dgPromo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPromo,
            this.gridView2});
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
            // gridView2
            // 
            this.gridView2.GridControl = this.dgPromo;
            this.gridView2.Name = "gridView2";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.promoGoodsCondition2);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(600, 97);
            this.xtraTabPage3.Text = "&2.促销货品内容";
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
            this.promoGoodsCondition2.Size = new System.Drawing.Size(600, 97);
            this.promoGoodsCondition2.TabIndex = 1;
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
            // tabControlDorvitec1
            // 
            this.tabControlDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlDorvitec1.Location = new System.Drawing.Point(4, 333);
            this.tabControlDorvitec1.Margin = new System.Windows.Forms.Padding(1);
            this.tabControlDorvitec1.Name = "tabControlDorvitec1";
            this.tabControlDorvitec1.SelectedTabPage = this.xtraTabPage1;
            this.tabControlDorvitec1.Size = new System.Drawing.Size(606, 180);
            this.tabControlDorvitec1.TabIndex = 75;
            this.tabControlDorvitec1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage3,
            this.tabPromo,
            this.xtraTabPage2});
            this.tabControlDorvitec1.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabControlDorvitec1_SelectedPageChanging);
            this.tabControlDorvitec1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControlDorvitec1_MouseDown);
            this.tabControlDorvitec1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabControlDorvitec1_MouseMove);
            this.tabControlDorvitec1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabControlDorvitec1_MouseUp);
            // 
            // showDataControl1
            // 
            this.showDataControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.showDataControl1.Language = "A";
            this.showDataControl1.Location = new System.Drawing.Point(3, 519);
            this.showDataControl1.Name = "showDataControl1";
            this.showDataControl1.ReturnID = 0;
            this.showDataControl1.ReturnMessage = "没有数据";
            this.showDataControl1.Size = new System.Drawing.Size(606, 38);
            this.showDataControl1.TabIndex = 78;
            // 
            // FormPromotions16
            // 
            this.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.Controls.Add(this.tabControlDorvitec1);
            this.Controls.Add(this.showDataControl1);
            this.Controls.Add(this.gbxOptions);
            this.Controls.Add(this.txtIsCancelTag);
            this.Controls.Add(this.promoMainInfo1);
            this.Controls.Add(this.txtIsPostedTag);
            this.Controls.Add(this.lblCustomer);
            this.Name = "FormPromotions16";
            this.Size = new System.Drawing.Size(610, 561);
            this.Load += new System.EventHandler(this.FormPromotions8_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtIsPostedTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsCancelTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).EndInit();
            this.gbxOptions.ResumeLayout(false);
            this.gbxOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkManualOption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBillCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuperposeDiscountTicket.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverlayAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBirthday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBirthMonth.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRepeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRepeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.tabPromo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPromo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPromo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDorvitec1)).EndInit();
            this.tabControlDorvitec1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Dorvitec.Windows.LabelDorvitec lblCustomer;
        private Dorvitec.Windows.TextBoxDorvitec txtIsPostedTag;
        private PromoMainInfo promoMainInfo1;
        private Dorvitec.Windows.TextBoxDorvitec txtIsCancelTag;
        private Dorvitec.Windows.GroupBoxDorvitec gbxOptions;
        private DevExpress.XtraEditors.CheckEdit chkBirthday;
        private DevExpress.XtraEditors.CheckEdit chkBirthMonth;
        private DevExpress.XtraEditors.CheckEdit chkOverlayAll;
        private DevExpress.XtraEditors.CheckEdit chkSuperposeDiscountTicket;
        private DevExpress.XtraEditors.SpinEdit spinBillCount;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit chkManualOption;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl dgRepeat;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRepeat;
        private DevExpress.XtraEditors.SimpleButton btnRepeat;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraTab.XtraTabPage tabPromo;
        private Dorvitec.Windows.DataGridViewDorvitec dgPromo;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPromo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private PromoGoodsCondition promoGoodsCondition2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private PromoCustomerCondition promoCustomerCondition1;
        private Dorvitec.Windows.TabControlDorvitec tabControlDorvitec1;
        private ShowDataControl showDataControl1;
    }
}
