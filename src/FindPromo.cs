/*
 * A search dialog for gift promotions that collects query conditions and hands them back to the
 * caller as a filter DataSet. On Load, SetDefaultDateValue fills the four date editors from the
 * server clock and a shared default, and sets up the goods multi-select control. The OK button or
 * F2 runs GetFilterForReturn, which adds one ID/Data row per active condition to FilterTable, and
 * then sets DialogResult to OK. Check boxes turn their date editors on and off, and a link opens
 * an on-screen keyboard aimed at the control that was active when the pointer crossed the link.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RentaNor
{
	/// <summary>
	/// 查询赠送促销
	/// </summary>
	public class FindPromo : Dorvitec.Windows.FormDialogDorvitec
	{
		#region 变量及属性
        private Dorvitec.Generic.GlobalDorvitec _GlobalDorvitec; // 全局变量

        /// <summary>
        /// Backs FilterTable. It stays null unless a caller sets it or GetFilterForReturn runs, so
        /// callers should read FilterTable only after an OK result.
        /// </summary>
        private DataSet DsFilter; // DataSet(供本地其他Form使用)
        //窗体传值.
        public DataSet FilterTable
        {
            set { DsFilter = value; }
            get { return DsFilter; }
        }
        /// <summary>
        /// Passed unchanged as the SPromoTypeID filter. If no caller sets it, it is "1", from
        /// _Type.
        /// </summary>
        public string Type
        {
            set { _Type = value; }
            get { return _Type; }
        }

        private Dorvitec.Generic.WebServiceDorvitecGeneric wsDorvitecGeneric = new Dorvitec.Generic.WebServiceDorvitecGeneric();
        
        //键盘
        private Control _PrevControl = null;
        /// <summary>
        /// One keyboard window is reused across clicks. It is created again only when it is null or
        /// has been disposed.
        /// </summary>
        private ScreenKeyboard.ScreenKeyboard frmScreenKeyboard = null;
        //图片列表
        private System.Windows.Forms.ImageList imageList1;
        private string _Type = "1";
		#endregion

		#region 设计器生成的代码

		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion
	    
		#region 类构造
		
		/// <summary>
		/// The global object is kept because its UserID is read later, when GetFilterForReturn
		/// builds the __UserNo and RightUserNo filters.
		/// </summary>
		public FindPromo(Dorvitec.Generic.GlobalDorvitec globalDorvitec)
		{
			InitializeComponent();
            _GlobalDorvitec = globalDorvitec;
        }
		
		#endregion

		#region 事件
        
        // 点击 确定 按钮
        private void ButtonClick(object sender, System.EventArgs e)
        {
            // The filter is built before DialogResult is set, so FilterTable is already filled
            // when the caller sees the OK result.
            GetFilterForReturn();
            this.DialogResult = DialogResult.OK;
        }
		private void FindGoodsCheck_Load(object sender, System.EventArgs e)
		{
            GetInitData();
        }
        private void GetInitData()
        {
            this.SetDefaultDateValue();
        }
        private void SetDefaultDateValue()
        {
            // A one-month posted range is taken back from the server date. For example, 15 March
            // gives 15 February. AddMonths clamps to the month's end, so 31 March gives 28 or 29
            // February.
            DateTime dtServer = new Dorvitec.Generic.DorvitecServer().GetServerDateTime();//当前日期
            this.dateBegin.DateTime = Torvoza.Eip.BusinessCommon.GetFromDateByOptions();
            this.dateEnd.DateTime = dtServer;
            this.dePostedBegin.DateTime = dtServer.AddMonths(-1);
            this.dePostedEnd.DateTime = dtServer;
            // The designer leaves the editors disabled and these boxes unchecked, and each
            // CheckedChanged handler flips Enabled. Checking them here therefore enables the
            // bill-date editors, while the posted-date editors stay disabled and unchecked.
            this.chkBegin.Checked = true;
            this.chkEnd.Checked = true;
            //初始化商品多选控件
            Torvoza.Eip.BusinessControlComm.InitGoodsMultiSelectControl(bmsGoods, false, null,false);
        }

        //添加filter.
        private void AddFilter(string id, object data, DataTable dtFilter)
        {
            // The row is added to the table before its ID and Data columns are assigned, so
            // dtFilter must already have both columns.
            DataRow dr = dtFilter.NewRow();
            dtFilter.Rows.Add(dr);
            dr["ID"] = id;
            dr["Data"] = data;
        }
        //获取作为返回结果的Filter
        private void GetFilterForReturn()
        {
            // Every call replaces FilterTable with a fresh DataSet, so conditions from an earlier
            // OK are not carried over. All rows go into its first table.
            FilterTable = Torvoza.Eip.BusinessCommon.GetFilterDataSet();
            DataTable dtFilter = FilterTable.Tables[0];
            //查询日期
            Torvoza.Eip.BusinessCommon.SetFindFromDateControl(this.dateBegin);
            // These four conditions are added on every call, whatever the user entered.
            Torvoza.Eip.BusinessCommon.AddFilter("__UserNo", _GlobalDorvitec.UserID, dtFilter);
            Torvoza.Eip.BusinessCommon.AddFilter("IsEditRight", "1", dtFilter);
            Torvoza.Eip.BusinessCommon.AddFilter("SPromoTypeID", Type, dtFilter);
            Torvoza.Eip.BusinessCommon.AddFilter("RightUserNo", _GlobalDorvitec.UserID, dtFilter);
            Torvoza.Eip.BusinessCommon.AddFilterFromButtonEditMultiSelect(dtFilter,"M_G_Goods_No","Goods_No",bmsGoods);
            //客户编号
            this.ctrCustomer.AddFilterFromSelectData("m_c_customer_id", "Customer_ID", dtFilter);
                        
            // The blank check trims the text, but the untrimmed text is what gets sent. For
            // example, "  A1 " passes the check and is stored as "  A1 ".
            if (this.txtID.Text.Trim() != "")
            {
                Torvoza.Eip.BusinessCommon.AddFilter("SPromoID", this.txtID.Text, dtFilter);
            }
            if (this.txtManualID.Text.Trim() != "")
            {
                Torvoza.Eip.BusinessCommon.AddFilter("Manual_ID", this.txtManualID.Text, dtFilter);
            }
            if (this.txtRemark.Text.Trim() != "")
            {
                Torvoza.Eip.BusinessCommon.AddFilter("Description", this.txtRemark.Text, dtFilter);
            }
            //时间
            if (chkBegin.Checked)
            {
                // ToShortDateString uses the current culture's short date pattern, so the filter
                // string depends on the machine's regional settings.
                Torvoza.Eip.BusinessCommon.AddFilter("billdatebegin", dateBegin.DateTime.ToShortDateString(), dtFilter);
                
            }
            if (chkEnd.Checked)
            {
                Torvoza.Eip.BusinessCommon.AddFilter("billdateend", dateEnd.DateTime.ToShortDateString(), dtFilter);
            }
            if (this.chkPostedBegin.Checked)
            {
                Torvoza.Eip.BusinessCommon.AddFilter("posteddatebegin", dePostedBegin.DateTime.ToShortDateString(), dtFilter);
            }
            if (this.chkPostedEnd.Checked)
            {
                Torvoza.Eip.BusinessCommon.AddFilter("posteddateend", dePostedEnd.DateTime.ToShortDateString(), dtFilter);
            }
            // The items are ordered Posted, NotPosted, All. Index 0 sends "1", index 1 sends "0",
            // and index 2 adds no filter. The radCancel and radEffect blocks below use the same
            // mapping.
            if (this.radPost.SelectedIndex != 2)
            {
                string sTemp ;
                sTemp = radPost.SelectedIndex == 0 ? "1" : "0";
                Torvoza.Eip.BusinessCommon.AddFilter("Posted", sTemp, dtFilter);
            }
            if (this.radCancel.SelectedIndex != 2)
            {
                string sTemp ;
                sTemp = radCancel.SelectedIndex == 0 ? "1" : "0";
                Torvoza.Eip.BusinessCommon.AddFilter("Cancel", sTemp, dtFilter);
            }
            if (this.radEffect.SelectedIndex != 2)
            {
                string sTemp ;
                sTemp = radEffect.SelectedIndex == 0 ? "1" : "0";
                Torvoza.Eip.BusinessCommon.AddFilter("IsTakeEffect", sTemp, dtFilter);
            }

            //当前选择渠道商不为空，则条件单中添加渠道的查询
            if (Dorvitec.Generic.GlobalDorvitec.ChannelID.Length >0)
            { Torvoza.Eip.BusinessCommon.AddFilter("ChannelID", Dorvitec.Generic.GlobalDorvitec.ChannelID, dtFilter); }
        }
                
        private void chkBegin_CheckedChanged(object sender, EventArgs e)
        {
            // Enabled is flipped rather than copied from Checked. It stays in step only while each
            // editor's Enabled starts opposite to its box's Checked, as the designer and
            // SetDefaultDateValue arrange.
            this.dateBegin.Enabled = !this.dateBegin.Enabled;
        }

        private void chkEnd_CheckedChanged(object sender, EventArgs e)
        {
            this.dateEnd.Enabled = !this.dateEnd.Enabled;
        }

        /// <summary>
        /// chkPostedBegin is wired to this handler, and chkPostedEnd to the one below.
        /// </summary>
        private void chkTakeEffectDtFrom_CheckedChanged(object sender, EventArgs e)
        {
            this.dePostedBegin.Enabled = !this.dePostedBegin.Enabled;
        }

        private void chkTakeEffectDtTo_CheckedChanged(object sender, EventArgs e)
        {
            this.dePostedEnd.Enabled = !this.dePostedEnd.Enabled;
        }
        private void FindGoodsCheck_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // F2 takes the same path as the OK button: it builds the filter and sets an OK result.
            if (e.KeyCode == Keys.F2)
            {
                ButtonClick(this, e);
            }
        }

        private void lnkKeyboard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The target control is passed only when the keyboard is created. Later clicks show
            // the same window with its first target until that window is disposed.
            if (frmScreenKeyboard == null || this.frmScreenKeyboard.IsDisposed)
                frmScreenKeyboard = new ScreenKeyboard.ScreenKeyboard(this,_PrevControl);
            this.frmScreenKeyboard.TopMost = true;
            this.frmScreenKeyboard.Show();
        }

        private void lnkKeyboard_MouseMove(object sender, MouseEventArgs e)
        {
            // The active control is captured when the mouse moves over the link, before a click on
            // the link can change ActiveControl.
            _PrevControl = this.ActiveControl;
        }
        #endregion

       
		
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindPromo));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lnkKeyboard = new System.Windows.Forms.LinkLabel();
            this.radPost = new DevExpress.XtraEditors.RadioGroup();
            this.btnCancel = new Dorvitec.Windows.ButtonDorvitec();
            this.btnOK = new Dorvitec.Windows.ButtonDorvitec();
            this.groupBoxDorvitec1 = new Dorvitec.Windows.GroupBoxDorvitec();
            this.labelDorvitec3 = new Dorvitec.Windows.LabelDorvitec();
            this.ctrCustomer = new Torvoza.Eip.CustomerTreeButtonEdit();
            this.txtID = new Dorvitec.Windows.TextBoxDorvitec();
            this.渠道编号 = new Dorvitec.Windows.LabelDorvitec();
            this.lblManualID = new Dorvitec.Windows.LabelDorvitec();
            this.lblID = new Dorvitec.Windows.LabelDorvitec();
            this.txtRemark = new Dorvitec.Windows.TextBoxDorvitec();
            this.txtManualID = new Dorvitec.Windows.TextBoxDorvitec();
            this.chkEnd = new Dorvitec.Windows.CheckBoxDorvitec();
            this.chkPostedEnd = new Dorvitec.Windows.CheckBoxDorvitec();
            this.lblBillDate = new Dorvitec.Windows.LabelDorvitec();
            this.labelDorvitec1 = new Dorvitec.Windows.LabelDorvitec();
            this.lblTo1 = new Dorvitec.Windows.LabelDorvitec();
            this.dateBegin = new Dorvitec.Windows.DateEditDorvitec();
            this.labelDorvitec2 = new Dorvitec.Windows.LabelDorvitec();
            this.dateEnd = new Dorvitec.Windows.DateEditDorvitec();
            this.dePostedBegin = new Dorvitec.Windows.DateEditDorvitec();
            this.dePostedEnd = new Dorvitec.Windows.DateEditDorvitec();
            this.chkBegin = new Dorvitec.Windows.CheckBoxDorvitec();
            this.chkPostedBegin = new Dorvitec.Windows.CheckBoxDorvitec();
            this.groupBoxDorvitec2 = new Dorvitec.Windows.GroupBoxDorvitec();
            this.groupBoxDorvitec3 = new Dorvitec.Windows.GroupBoxDorvitec();
            this.radCancel = new DevExpress.XtraEditors.RadioGroup();
            this.radEffect = new DevExpress.XtraEditors.RadioGroup();
            this.bmsGoods = new Torvoza.Controls.ButtonEditMultiSelect();
            this.labelDorvitec4 = new Dorvitec.Windows.LabelDorvitec();
            ((System.ComponentModel.ISupportInitialize)(this.radPost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec1)).BeginInit();
            this.groupBoxDorvitec1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtManualID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPostedEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dePostedBegin.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dePostedBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dePostedEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dePostedEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPostedBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec2)).BeginInit();
            this.groupBoxDorvitec2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec3)).BeginInit();
            this.groupBoxDorvitec3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCancel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radEffect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmsGoods.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "071.gif");
            this.imageList1.Images.SetKeyName(1, "151.gif");
            this.imageList1.Images.SetKeyName(2, "241.gif");
            this.imageList1.Images.SetKeyName(3, "221.gif");
            this.imageList1.Images.SetKeyName(4, "qr1.gif");
            this.imageList1.Images.SetKeyName(5, "261.gif");
            // 
            // lnkKeyboard
            // 
            this.lnkKeyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkKeyboard.AutoSize = true;
            this.lnkKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.lnkKeyboard.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lnkKeyboard.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lnkKeyboard.Location = new System.Drawing.Point(335, 193);
            this.lnkKeyboard.Name = "lnkKeyboard";
            this.lnkKeyboard.Size = new System.Drawing.Size(55, 14);
            this.lnkKeyboard.TabIndex = 36;
            this.lnkKeyboard.TabStop = true;
            this.lnkKeyboard.Text = "屏幕键盘";
            this.lnkKeyboard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkKeyboard_LinkClicked);
            this.lnkKeyboard.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lnkKeyboard_MouseMove);
            // 
            // radPost
            // 
            this.radPost.EditValue = "All";
            this.radPost.Location = new System.Drawing.Point(5, 29);
            this.radPost.Name = "radPost";
            this.radPost.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radPost.Properties.Appearance.Options.UseBackColor = true;
            this.radPost.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radPost.Properties.Columns = 3;
            this.radPost.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Posted", "已审核"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("NotPosted", "未审核"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("All", "全部")});
            this.radPost.Size = new System.Drawing.Size(185, 23);
            this.radPost.TabIndex = 14;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnCancel.Appearance.Options.UseForeColor = true;
            this.btnCancel.ButtonName = "";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageIndex = 5;
            this.btnCancel.ImageList = this.imageList1;
            this.btnCancel.Location = new System.Drawing.Point(517, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = "取消";
            this.btnCancel.Text = "取消";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.btnOK.Appearance.Options.UseForeColor = true;
            this.btnOK.ButtonName = "";
            this.btnOK.ImageIndex = 4;
            this.btnOK.ImageList = this.imageList1;
            this.btnOK.Location = new System.Drawing.Point(410, 185);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Tag = "确定";
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.ButtonClick);
            // 
            // groupBoxDorvitec1
            // 
            this.groupBoxDorvitec1.Controls.Add(this.bmsGoods);
            this.groupBoxDorvitec1.Controls.Add(this.labelDorvitec4);
            this.groupBoxDorvitec1.Controls.Add(this.labelDorvitec3);
            this.groupBoxDorvitec1.Controls.Add(this.ctrCustomer);
            this.groupBoxDorvitec1.Controls.Add(this.txtID);
            this.groupBoxDorvitec1.Controls.Add(this.渠道编号);
            this.groupBoxDorvitec1.Controls.Add(this.lblManualID);
            this.groupBoxDorvitec1.Controls.Add(this.lblID);
            this.groupBoxDorvitec1.Controls.Add(this.txtRemark);
            this.groupBoxDorvitec1.Controls.Add(this.txtManualID);
            this.groupBoxDorvitec1.Location = new System.Drawing.Point(12, 5);
            this.groupBoxDorvitec1.Name = "groupBoxDorvitec1";
            this.groupBoxDorvitec1.ShowCaption = false;
            this.groupBoxDorvitec1.Size = new System.Drawing.Size(596, 67);
            this.groupBoxDorvitec1.TabIndex = 0;
            this.groupBoxDorvitec1.Text = "groupBoxDorvitec1";
            // 
            // labelDorvitec3
            // 
            this.labelDorvitec3.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelDorvitec3.Location = new System.Drawing.Point(396, 11);
            this.labelDorvitec3.Name = "labelDorvitec3";
            this.labelDorvitec3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelDorvitec3.Size = new System.Drawing.Size(68, 20);
            this.labelDorvitec3.TabIndex = 26;
            this.labelDorvitec3.Text = "渠道";
            this.labelDorvitec3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctrCustomer
            // 
            this.ctrCustomer.EditValue = "";
            this.ctrCustomer.EnterMoveNextControl = true;
            this.ctrCustomer.Location = new System.Drawing.Point(467, 10);
            this.ctrCustomer.Name = "ctrCustomer";
            this.ctrCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ctrCustomer.SelectData = null;
            this.ctrCustomer.Size = new System.Drawing.Size(114, 21);
            this.ctrCustomer.TabIndex = 25;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(80, 10);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(100, 21);
            this.txtID.TabIndex = 4;
            // 
            // 渠道编号
            // 
            this.渠道编号.BackColor = System.Drawing.Color.Transparent;
            this.渠道编号.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.渠道编号.Location = new System.Drawing.Point(14, 40);
            this.渠道编号.Name = "渠道编号";
            this.渠道编号.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.渠道编号.Size = new System.Drawing.Size(60, 14);
            this.渠道编号.TabIndex = 10;
            this.渠道编号.Text = "促销描述";
            this.渠道编号.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblManualID
            // 
            this.lblManualID.BackColor = System.Drawing.Color.Transparent;
            this.lblManualID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblManualID.Location = new System.Drawing.Point(200, 13);
            this.lblManualID.Name = "lblManualID";
            this.lblManualID.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblManualID.Size = new System.Drawing.Size(79, 14);
            this.lblManualID.TabIndex = 10;
            this.lblManualID.Text = "手工单号";
            this.lblManualID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblID
            // 
            this.lblID.BackColor = System.Drawing.Color.Transparent;
            this.lblID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblID.Location = new System.Drawing.Point(18, 13);
            this.lblID.Name = "lblID";
            this.lblID.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblID.Size = new System.Drawing.Size(60, 14);
            this.lblID.TabIndex = 8;
            this.lblID.Text = "促销单号";
            this.lblID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(80, 37);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(310, 21);
            this.txtRemark.TabIndex = 6;
            // 
            // txtManualID
            // 
            this.txtManualID.Location = new System.Drawing.Point(279, 10);
            this.txtManualID.Name = "txtManualID";
            this.txtManualID.Size = new System.Drawing.Size(111, 21);
            this.txtManualID.TabIndex = 6;
            // 
            // chkEnd
            // 
            this.chkEnd.Location = new System.Drawing.Point(244, 13);
            this.chkEnd.Name = "chkEnd";
            this.chkEnd.Properties.Caption = "";
            this.chkEnd.Properties.FullFocusRect = true;
            this.chkEnd.Size = new System.Drawing.Size(28, 19);
            this.chkEnd.TabIndex = 23;
            this.chkEnd.CheckedChanged += new System.EventHandler(this.chkEnd_CheckedChanged);
            // 
            // chkPostedEnd
            // 
            this.chkPostedEnd.Location = new System.Drawing.Point(244, 46);
            this.chkPostedEnd.Name = "chkPostedEnd";
            this.chkPostedEnd.Properties.Caption = "";
            this.chkPostedEnd.Properties.FullFocusRect = true;
            this.chkPostedEnd.Size = new System.Drawing.Size(28, 19);
            this.chkPostedEnd.TabIndex = 23;
            this.chkPostedEnd.CheckedChanged += new System.EventHandler(this.chkTakeEffectDtTo_CheckedChanged);
            // 
            // lblBillDate
            // 
            this.lblBillDate.BackColor = System.Drawing.Color.Transparent;
            this.lblBillDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblBillDate.Location = new System.Drawing.Point(10, 15);
            this.lblBillDate.Name = "lblBillDate";
            this.lblBillDate.Size = new System.Drawing.Size(68, 14);
            this.lblBillDate.TabIndex = 8;
            this.lblBillDate.Text = "单据日期";
            this.lblBillDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelDorvitec1
            // 
            this.labelDorvitec1.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelDorvitec1.Location = new System.Drawing.Point(10, 48);
            this.labelDorvitec1.Name = "labelDorvitec1";
            this.labelDorvitec1.Size = new System.Drawing.Size(65, 14);
            this.labelDorvitec1.TabIndex = 8;
            this.labelDorvitec1.Text = "审核日期";
            this.labelDorvitec1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTo1
            // 
            this.lblTo1.AutoSize = true;
            this.lblTo1.BackColor = System.Drawing.Color.Transparent;
            this.lblTo1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.lblTo1.Location = new System.Drawing.Point(212, 15);
            this.lblTo1.Name = "lblTo1";
            this.lblTo1.Size = new System.Drawing.Size(19, 14);
            this.lblTo1.TabIndex = 11;
            this.lblTo1.Text = "到";
            // 
            // dateBegin
            // 
            this.dateBegin.EditValue = new System.DateTime(2007, 11, 2, 0, 0, 0, 0);
            this.dateBegin.Enabled = false;
            this.dateBegin.Location = new System.Drawing.Point(81, 12);
            this.dateBegin.Name = "dateBegin";
            this.dateBegin.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateBegin.Properties.ShowToday = false;
            this.dateBegin.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateBegin.Size = new System.Drawing.Size(100, 21);
            this.dateBegin.TabIndex = 12;
            // 
            // labelDorvitec2
            // 
            this.labelDorvitec2.AutoSize = true;
            this.labelDorvitec2.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelDorvitec2.Location = new System.Drawing.Point(212, 48);
            this.labelDorvitec2.Name = "labelDorvitec2";
            this.labelDorvitec2.Size = new System.Drawing.Size(19, 14);
            this.labelDorvitec2.TabIndex = 11;
            this.labelDorvitec2.Text = "到";
            // 
            // dateEnd
            // 
            this.dateEnd.EditValue = new System.DateTime(2007, 11, 2, 0, 0, 0, 0);
            this.dateEnd.Enabled = false;
            this.dateEnd.Location = new System.Drawing.Point(275, 12);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEnd.Properties.ShowToday = false;
            this.dateEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEnd.Size = new System.Drawing.Size(100, 21);
            this.dateEnd.TabIndex = 13;
            // 
            // dePostedBegin
            // 
            this.dePostedBegin.EditValue = new System.DateTime(2007, 11, 2, 0, 0, 0, 0);
            this.dePostedBegin.Enabled = false;
            this.dePostedBegin.Location = new System.Drawing.Point(81, 45);
            this.dePostedBegin.Name = "dePostedBegin";
            this.dePostedBegin.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dePostedBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dePostedBegin.Properties.ShowToday = false;
            this.dePostedBegin.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dePostedBegin.Size = new System.Drawing.Size(100, 21);
            this.dePostedBegin.TabIndex = 12;
            // 
            // dePostedEnd
            // 
            this.dePostedEnd.EditValue = new System.DateTime(2007, 11, 2, 0, 0, 0, 0);
            this.dePostedEnd.Enabled = false;
            this.dePostedEnd.Location = new System.Drawing.Point(275, 45);
            this.dePostedEnd.Name = "dePostedEnd";
            this.dePostedEnd.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dePostedEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dePostedEnd.Properties.ShowToday = false;
            this.dePostedEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dePostedEnd.Size = new System.Drawing.Size(100, 21);
            this.dePostedEnd.TabIndex = 13;
            // 
            // chkBegin
            // 
            this.chkBegin.Location = new System.Drawing.Point(181, 13);
            this.chkBegin.Name = "chkBegin";
            this.chkBegin.Properties.Caption = "";
            this.chkBegin.Properties.FullFocusRect = true;
            this.chkBegin.Size = new System.Drawing.Size(28, 19);
            this.chkBegin.TabIndex = 20;
            this.chkBegin.CheckedChanged += new System.EventHandler(this.chkBegin_CheckedChanged);
            // 
            // chkPostedBegin
            // 
            this.chkPostedBegin.Location = new System.Drawing.Point(181, 46);
            this.chkPostedBegin.Name = "chkPostedBegin";
            this.chkPostedBegin.Properties.Caption = "";
            this.chkPostedBegin.Properties.FullFocusRect = true;
            this.chkPostedBegin.Size = new System.Drawing.Size(28, 19);
            this.chkPostedBegin.TabIndex = 20;
            this.chkPostedBegin.CheckedChanged += new System.EventHandler(this.chkTakeEffectDtFrom_CheckedChanged);
            // 
            // groupBoxDorvitec2
            // 
            this.groupBoxDorvitec2.Controls.Add(this.dateBegin);
            this.groupBoxDorvitec2.Controls.Add(this.labelDorvitec1);
            this.groupBoxDorvitec2.Controls.Add(this.chkPostedEnd);
            this.groupBoxDorvitec2.Controls.Add(this.chkPostedBegin);
            this.groupBoxDorvitec2.Controls.Add(this.lblTo1);
            this.groupBoxDorvitec2.Controls.Add(this.chkEnd);
            this.groupBoxDorvitec2.Controls.Add(this.lblBillDate);
            this.groupBoxDorvitec2.Controls.Add(this.labelDorvitec2);
            this.groupBoxDorvitec2.Controls.Add(this.chkBegin);
            this.groupBoxDorvitec2.Controls.Add(this.dateEnd);
            this.groupBoxDorvitec2.Controls.Add(this.dePostedBegin);
            this.groupBoxDorvitec2.Controls.Add(this.dePostedEnd);
            this.groupBoxDorvitec2.Location = new System.Drawing.Point(12, 86);
            this.groupBoxDorvitec2.Name = "groupBoxDorvitec2";
            this.groupBoxDorvitec2.ShowCaption = false;
            this.groupBoxDorvitec2.Size = new System.Drawing.Size(390, 81);
            this.groupBoxDorvitec2.TabIndex = 11;
            this.groupBoxDorvitec2.Text = "groupBoxDorvitec2";
            // 
            // groupBoxDorvitec3
            // 
            this.groupBoxDorvitec3.Controls.Add(this.radCancel);
            this.groupBoxDorvitec3.Controls.Add(this.radEffect);
            this.groupBoxDorvitec3.Controls.Add(this.radPost);
            this.groupBoxDorvitec3.Location = new System.Drawing.Point(408, 86);
            this.groupBoxDorvitec3.Name = "groupBoxDorvitec3";
            this.groupBoxDorvitec3.ShowCaption = false;
            this.groupBoxDorvitec3.Size = new System.Drawing.Size(200, 81);
            this.groupBoxDorvitec3.TabIndex = 37;
            this.groupBoxDorvitec3.Text = "groupBoxDorvitec3";
            // 
            // radCancel
            // 
            this.radCancel.EditValue = "All";
            this.radCancel.Location = new System.Drawing.Point(5, 4);
            this.radCancel.Name = "radCancel";
            this.radCancel.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radCancel.Properties.Appearance.Options.UseBackColor = true;
            this.radCancel.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radCancel.Properties.Columns = 3;
            this.radCancel.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Cancel", "已取消"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("NotCancel", "未取消"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("All", "全部")});
            this.radCancel.Size = new System.Drawing.Size(185, 23);
            this.radCancel.TabIndex = 15;
            // 
            // radEffect
            // 
            this.radEffect.EditValue = "All";
            this.radEffect.Location = new System.Drawing.Point(5, 55);
            this.radEffect.Name = "radEffect";
            this.radEffect.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radEffect.Properties.Appearance.Options.UseBackColor = true;
            this.radEffect.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radEffect.Properties.Columns = 3;
            this.radEffect.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Yes", "生效"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("No", "失效"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("All", "全部")});
            this.radEffect.Size = new System.Drawing.Size(185, 23);
            this.radEffect.TabIndex = 14;
            // 
            // bmsGoods
            // 
            this.bmsGoods.Caption = "多选控件";
            this.bmsGoods.EnterMoveNextControl = true;
            this.bmsGoods.Location = new System.Drawing.Point(467, 37);
            this.bmsGoods.Name = "bmsGoods";
            this.bmsGoods.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bmsGoods.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bmsGoods.Size = new System.Drawing.Size(114, 21);
            this.bmsGoods.TabIndex = 29;
            // 
            // labelDorvitec4
            // 
            this.labelDorvitec4.BackColor = System.Drawing.Color.Transparent;
            this.labelDorvitec4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.labelDorvitec4.Location = new System.Drawing.Point(396, 34);
            this.labelDorvitec4.Name = "labelDorvitec4";
            this.labelDorvitec4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelDorvitec4.Size = new System.Drawing.Size(68, 20);
            this.labelDorvitec4.TabIndex = 26;
            this.labelDorvitec4.Text = "货号";
            this.labelDorvitec4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FindPromo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(617, 227);
            this.Controls.Add(this.groupBoxDorvitec3);
            this.Controls.Add(this.groupBoxDorvitec2);
            this.Controls.Add(this.lnkKeyboard);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBoxDorvitec1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindPromo";
            this.Text = "请输入查找条件";
            this.Load += new System.EventHandler(this.FindGoodsCheck_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FindGoodsCheck_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.radPost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec1)).EndInit();
            this.groupBoxDorvitec1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtManualID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPostedEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dePostedBegin.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dePostedBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dePostedEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dePostedEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPostedBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec2)).EndInit();
            this.groupBoxDorvitec2.ResumeLayout(false);
            this.groupBoxDorvitec2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxDorvitec3)).EndInit();
            this.groupBoxDorvitec3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radCancel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radEffect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmsGoods.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private Dorvitec.Windows.GroupBoxDorvitec groupBoxDorvitec1;
        private Dorvitec.Windows.TextBoxDorvitec txtManualID;
        private Dorvitec.Windows.TextBoxDorvitec txtID;
        private Dorvitec.Windows.LabelDorvitec lblID;
        private Dorvitec.Windows.LabelDorvitec lblManualID;
        private Dorvitec.Windows.ButtonDorvitec btnOK;
        private Dorvitec.Windows.ButtonDorvitec btnCancel;
        private DevExpress.XtraEditors.RadioGroup radPost;
        private System.Windows.Forms.LinkLabel lnkKeyboard;
        /// <summary>
        /// This label shows 促销描述 and sits beside txtRemark, whose text feeds the Description
        /// filter.
        /// </summary>
        private Dorvitec.Windows.LabelDorvitec 渠道编号;
        private Dorvitec.Windows.TextBoxDorvitec txtRemark;
        private Dorvitec.Windows.CheckBoxDorvitec chkPostedBegin;
        private Dorvitec.Windows.CheckBoxDorvitec chkBegin;
        private Dorvitec.Windows.DateEditDorvitec dePostedEnd;
        private Dorvitec.Windows.DateEditDorvitec dePostedBegin;
        private Dorvitec.Windows.DateEditDorvitec dateEnd;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec2;
        private Dorvitec.Windows.DateEditDorvitec dateBegin;
        private Dorvitec.Windows.LabelDorvitec lblTo1;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec1;
        private Dorvitec.Windows.LabelDorvitec lblBillDate;
        private Dorvitec.Windows.CheckBoxDorvitec chkPostedEnd;
        private Dorvitec.Windows.CheckBoxDorvitec chkEnd;
        private Dorvitec.Windows.GroupBoxDorvitec groupBoxDorvitec2;
        private Dorvitec.Windows.GroupBoxDorvitec groupBoxDorvitec3;
        private DevExpress.XtraEditors.RadioGroup radCancel;
        private DevExpress.XtraEditors.RadioGroup radEffect;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec3;
        private Torvoza.Eip.CustomerTreeButtonEdit ctrCustomer;
        private Torvoza.Controls.ButtonEditMultiSelect bmsGoods;
        private Dorvitec.Windows.LabelDorvitec labelDorvitec4;
	}
}
