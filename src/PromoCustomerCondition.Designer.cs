using Regent.Windows;

namespace RentaNor
{
    public partial class PromoCustomerCondition : UserControlRegent
    {
        private DataGridViewRegent dgCustomerCondition;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCustomerCondition;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barItemAdd;
        private DevExpress.XtraBars.BarButtonItem barItemModify;
        private DevExpress.XtraBars.BarButtonItem barItemDelete;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgCustomerCondition = new Regent.Windows.DataGridViewRegent();
            this.gvCustomerCondition = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barItemAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barItemModify = new DevExpress.XtraBars.BarButtonItem();
            this.barItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.dgCustomerCondition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCustomerCondition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgCustomerCondition
            // 
            this.dgCustomerCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgCustomerCondition.Location = new System.Drawing.Point(0, 24);
            this.dgCustomerCondition.MainView = this.gvCustomerCondition;
            this.dgCustomerCondition.Name = "dgCustomerCondition";
            this.dgCustomerCondition.Size = new System.Drawing.Size(591, 158);
            this.dgCustomerCondition.TabIndex = 12;
            this.dgCustomerCondition.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCustomerCondition});
            // 
            // gvCustomerCondition
            // 
            this.gvCustomerCondition.GridControl = this.dgCustomerCondition;
            this.gvCustomerCondition.IndicatorWidth = 5;
            this.gvCustomerCondition.Name = "gvCustomerCondition";
            this.gvCustomerCondition.OptionsBehavior.Editable = false;
            this.gvCustomerCondition.OptionsCustomization.AllowFilter = false;
            this.gvCustomerCondition.OptionsView.ColumnAutoWidth = false;
            this.gvCustomerCondition.OptionsView.ShowColumnHeaders = false;
            this.gvCustomerCondition.OptionsView.ShowGroupPanel = false;
            this.gvCustomerCondition.DoubleClick += new System.EventHandler(this.gvCustomerCondition_DoubleClick);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barItemAdd,
            this.barItemModify,
            this.barItemDelete});
            this.barManager1.MaxItemId = 4;
            // 
            // bar1
            // 
            this.bar1.BarItemHorzIndent = 8;
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemModify),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemDelete)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.Text = "Tools";
            // 
            // barItemAdd
            // 
            this.barItemAdd.Caption = "新增(&A)";
            this.barItemAdd.Id = 0;
            this.barItemAdd.Name = "barItemAdd";
            this.barItemAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemAdd_ItemClick);
            // 
            // barItemModify
            // 
            this.barItemModify.Caption = "修改(&M)";
            this.barItemModify.Id = 1;
            this.barItemModify.Name = "barItemModify";
            this.barItemModify.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemModify_ItemClick);
            // 
            // barItemDelete
            // 
            this.barItemDelete.Caption = "删除(&D)";
            this.barItemDelete.Id = 2;
            this.barItemDelete.Name = "barItemDelete";
            this.barItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemDelete_ItemClick);
            // 
            // PromoCustomerCondition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgCustomerCondition);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "PromoCustomerCondition";
            this.Size = new System.Drawing.Size(592, 182);
            ((System.ComponentModel.ISupportInitialize)(this.dgCustomerCondition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCustomerCondition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
