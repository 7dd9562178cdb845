namespace RentaNor
{
    partial class FormPromotions12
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
        /// Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCustomer = new Regent.Windows.LabelRegent();
            this.txtIsPostedTag = new Regent.Windows.TextBoxRegent();
            this.promoMainInfo1 = new PromoMainInfo();
            this.gbxOptions = new Regent.Windows.GroupBoxRegent();
            this.chkOverlayAll = new DevExpress.XtraEditors.CheckEdit();
            this.lblPerMark = new DevExpress.XtraEditors.LabelControl();
            this.txtPercent = new DevExpress.XtraEditors.TextEdit();
            this.lblPercent = new DevExpress.XtraEditors.LabelControl();
            this.chkOnlyOne = new DevExpress.XtraEditors.CheckEdit();
            this.promoOptions1 = new PromoOptions();
            this.tabControlRegent1 = new Regent.Windows.TabControlRegent();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.promoCustomerCondition1 = new PromoCustomerCondition();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.promoGoodsCondition1 = new PromoGoodsCondition();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.promoGoodsCondition2 = new PromoGoodsCondition();
            this.tabPromo = new DevExpress.XtraTab.XtraTabPage();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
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
            ((System.ComponentModel.ISupportInitialize)(this.chkOverlayAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyOne.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlRegent1)).BeginInit();
            this.tabControlRegent1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.tabPromo.SuspendLayout();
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
            this.lblCustomer.Size = new System.Drawing.Size(610, 20);
            this.lblCustomer.TabIndex = 5;
            this.lblCustomer.Text = "12 - Vip积分兑换货品";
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
            this.promoMainInfo1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.promoMainInfo1.BalanceDiscount = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.promoMainInfo1.DayDataSource = null;
            this.promoMainInfo1.Description = "";
            this.promoMainInfo1.Exclusive = false;
            this.promoMainInfo1.Language = "A";
            this.promoMainInfo1.LapseDate = new System.DateTime(0L);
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
            this.promoMainInfo1.SPromo_Date = new System.DateTime(0L);
            this.promoMainInfo1.SPromoExTypeID = "";
            this.promoMainInfo1.SPromoID = "";
            this.promoMainInfo1.TabIndex = 73;
            this.promoMainInfo1.TakeEffectDate = new System.DateTime(0L);
            this.promoMainInfo1.TimeDataSource = null;
            this.promoMainInfo1.WeekDataSource = null;
            this.promoMainInfo1.YearDataSource = null;
            // 
            // gbxOptions
            // 
            this.gbxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxOptions.Controls.Add(this.chkOverlayAll);
            this.gbxOptions.Controls.Add(this.lblPerMark);
            this.gbxOptions.Controls.Add(this.txtPercent);
            this.gbxOptions.Controls.Add(this.lblPercent);
            this.gbxOptions.Controls.Add(this.chkOnlyOne);
            this.gbxOptions.Controls.Add(this.promoOptions1);
            this.gbxOptions.Location = new System.Drawing.Point(3, 258);
            this.gbxOptions.Name = "gbxOptions";
            this.gbxOptions.Size = new System.Drawing.Size(601, 79);
            this.gbxOptions.TabIndex = 74;
            this.gbxOptions.Text = "促销选项";
            // 
            // chkOverlayAll
            // 
            this.chkOverlayAll.Location = new System.Drawing.Point(145, 52);
            this.chkOverlayAll.Name = "chkOverlayAll";
            this.chkOverlayAll.Properties.Caption = "叠加全部";
            this.chkOverlayAll.Size = new System.Drawing.Size(75, 19);
            this.chkOverlayAll.TabIndex = 84;
            // 
            // lblPerMark
            // 
            this.lblPerMark.Location = new System.Drawing.Point(522, 55);
            this.lblPerMark.Name = "lblPerMark";
            this.lblPerMark.Size = new System.Drawing.Size(12, 14);
            this.lblPerMark.TabIndex = 80;
            this.lblPerMark.Text = "%";
            // 
            // txtPercent
            // 
            this.txtPercent.Location = new System.Drawing.Point(426, 52);
            this.txtPercent.Name = "txtPercent";
            this.txtPercent.Properties.Mask.EditMask = "\\d+(\\.\\d+)?";
            this.txtPercent.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPercent.Properties.Mask.ShowPlaceHolders = false;
            this.txtPercent.Size = new System.Drawing.Size(89, 20);
            this.txtPercent.TabIndex = 79;
            // 
            // lblPercent
            // 
            this.lblPercent.Location = new System.Drawing.Point(228, 55);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(196, 14);
            this.lblPercent.TabIndex = 78;
            this.lblPercent.Text = "兑换货品总额不能超过本单的百分比:";
            // 
            // chkOnlyOne
            // 
            this.chkOnlyOne.Location = new System.Drawing.Point(14, 53);
            this.chkOnlyOne.Name = "chkOnlyOne";
            this.chkOnlyOne.Properties.Caption = "只能兑换一件货品";
            this.chkOnlyOne.Size = new System.Drawing.Size(128, 19);
            this.chkOnlyOne.TabIndex = 77;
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
            this.promoOptions1.Size = new System.Drawing.Size(539, 25);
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
            this.tabControlRegent1.Size = new System.Drawing.Size(606, 146);
            this.tabControlRegent1.TabIndex = 75;
            this.tabControlRegent1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.tabPromo,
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
            this.xtraTabPage1.Size = new System.Drawing.Size(600, 117);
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
            this.promoCustomerCondition1.Size = new System.Drawing.Size(600, 117);
            this.promoCustomerCondition1.TabIndex = 0;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.promoGoodsCondition1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.PageVisible = false;
            this.xtraTabPage2.Size = new System.Drawing.Size(600, 71);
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
            this.promoGoodsCondition1.Size = new System.Drawing.Size(600, 71);
            this.promoGoodsCondition1.TabIndex = 0;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.promoGoodsCondition2);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.PageVisible = false;
            this.xtraTabPage3.Size = new System.Drawing.Size(600, 71);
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
            this.promoGoodsCondition2.Size = new System.Drawing.Size(600, 71);
            this.promoGoodsCondition2.TabIndex = 0;
            // 
            // tabPromo
            // 
            this.tabPromo.Controls.Add(this.btnImport);
            this.tabPromo.Controls.Add(this.chkLoopCalculate);
            this.tabPromo.Controls.Add(this.dgPromo);
            this.tabPromo.Name = "tabPromo";
            this.tabPromo.Size = new System.Drawing.Size(600, 71);
            this.tabPromo.Text = "&4.促销方式";
            // 
            // btnImport
            // 
            this.btnImport.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImport.Appearance.Options.UseFont = true;
            this.btnImport.Location = new System.Drawing.Point(123, -1);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(50, 21);
            this.btnImport.TabIndex = 15;
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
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
            this.dgPromo.Size = new System.Drawing.Size(600, 51);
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
            this.xtraTabPage5.Size = new System.Drawing.Size(600, 71);
            this.xtraTabPage5.Text = "叠加";
            // 
            // dgRepeat
            // 
            this.dgRepeat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgRepeat.Location = new System.Drawing.Point(3, 32);
            this.dgRepeat.MainView = this.gvRepeat;
            this.dgRepeat.Name = "dgRepeat";
            this.dgRepeat.Size = new System.Drawing.Size(594, 36);
            this.dgRepeat.TabIndex = 19;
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
            this.btnRepeat.Location = new System.Drawing.Point(4, 3);
            this.btnRepeat.Name = "btnRepeat";
            this.btnRepeat.Size = new System.Drawing.Size(75, 23);
            this.btnRepeat.TabIndex = 18;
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
            this.showDataControl1.Location = new System.Drawing.Point(3, 489);
            this.showDataControl1.Name = "showDataControl1";
            this.showDataControl1.ReturnID = 0;
            this.showDataControl1.ReturnMessage = "没有数据";
            this.showDataControl1.Size = new System.Drawing.Size(606, 38);
            this.showDataControl1.TabIndex = 78;
            // 
            // FormPromotions12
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
            this.Name = "FormPromotions12";
            this.Size = new System.Drawing.Size(610, 530);
            this.Load += new System.EventHandler(this.FormPromotions8_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtIsPostedTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).EndInit();
            this.gbxOptions.ResumeLayout(false);
            this.gbxOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverlayAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyOne.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlRegent1)).EndInit();
            this.tabControlRegent1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            this.tabPromo.ResumeLayout(false);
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

        public static Regent.Windows.AreaWorkBase MyAreaWorkBase = null;     // 静态域使用
        private Regent.Windows.LabelRegent lblCustomer;
        private Regent.Windows.TextBoxRegent txtIsPostedTag;
        private PromoMainInfo promoMainInfo1;
        private Regent.Windows.GroupBoxRegent gbxOptions;
        private Regent.Windows.TabControlRegent tabControlRegent1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage tabPromo;
        private PromoOptions promoOptions1;
        private PromoCustomerCondition promoCustomerCondition1;
        private PromoGoodsCondition promoGoodsCondition1;
        private PromoGoodsCondition promoGoodsCondition2;
        private Regent.Windows.CheckBoxRegent chkLoopCalculate;
        private Regent.Windows.DataGridViewRegent dgPromo;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPromo;
        private Regent.Windows.TextBoxRegent txtIsCancelTag;
        private DevExpress.XtraEditors.CheckEdit chkOnlyOne;
        private DevExpress.XtraEditors.LabelControl lblPercent;
        private DevExpress.XtraEditors.TextEdit txtPercent;
        private DevExpress.XtraEditors.LabelControl lblPerMark;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraGrid.GridControl dgRepeat;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRepeat;
        private DevExpress.XtraEditors.SimpleButton btnRepeat;
        private ShowDataControl showDataControl1;
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private DevExpress.XtraEditors.CheckEdit chkOverlayAll;
    }
}
