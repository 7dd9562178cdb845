/*
 * Loads, edits and saves type-24 promotion bills: a header, option flags, promotion shops, package
 * lines with their goods conditions, VIP members and overlapping promotions. DisplayData fetches
 * one bill as a DataSet into _DsMain and binds its tables directly to the sub-controls and grids,
 * so edits made on screen land in those tables. Before a save, SetBillData rebuilds the header row
 * and the property rows from the controls. ButtonsClick, driven by the toolbar, moves the form
 * between Browse, Add and Modify through _BillState, and SetControlStatus then enables or locks
 * the editors. Package rows and goods-condition rows are linked by a shared Guid in their ID
 * column.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Torvoza.Fgs.Agent;
using Torvoza.Vip.Agent;
using Dorvitec.Common;
using Dorvitec.Generic;
using Dorvitec.Generic.WsDorvitecModule;
using Dorvitec.Pos;
using Dorvitec.Windows;
using Dorvitec.Generic.WsDorvitecGeneric;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RentaNor
{
	public partial class FormPromotions24 : Dorvitec.Windows.AreaWorkBase
	{
		//模型号
		private const string ModuleID = "SpromoSaleToPackagePolicy";
		/// <summary>
		/// Promotion type code for this form. It filters the find dialog, is written into each
		/// saved header row and picks the type name shown for a new bill.
		/// </summary>
		private const string SPromoTypeID = "24";
		/// <summary>
		/// Number of the bill on screen. Delete, Post, Cancel and Copy act on it, and SetBillData
		/// stamps it on every property row.
		/// </summary>
		private string _BillID = "";
		public static Dorvitec.Windows.AreaWorkBase MyAreaWorkBase = null;	 
		private Dorvitec.Generic.WebServiceDorvitecGeneric wsDorvitecGeneric = new Dorvitec.Generic.WebServiceDorvitecGeneric();

		private Dorvitec.Generic.WsDorvitecGeneric.Customer[] _Customers;
        private LookupGridTools _FindTools;

        /// <summary>
        /// Table set of the current bill, replaced on every DisplayData call. The controls and
        /// grids are bound to its tables, so it holds the user's unsaved edits until Save sends it.
        /// </summary>
        private DataSet _DsMain;
        private bool _IsPosted = false;
        private bool _IsCancel = false;
        private DataSet _MasterData = new DataSet();
        /// <summary>
        /// Recomputed for each bill in DisplayData and set to true on Add. When it is false, the
        /// form refuses to delete, post or cancel the bill and blocks the package tab.
        /// </summary>
        private bool HaveCustomerRight = true;
        /// <summary>
        /// Bill number handed in by the second constructor. A non-empty value makes the Load
        /// handler open that bill at once.
        /// </summary>
        private string _handleBill = "";

        #region 构造函数
		/// <summary>
		/// Constructor for the plain console entry. SetControlStatus reads _FindTools, so it must
		/// run after LoadThisWorkToFrame has created that tool.
		/// </summary>
		public FormPromotions24(Dorvitec.Windows.FormConsoleBase parentForm)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Must be set before LoadThisWorkToFrame, which reads the language and other settings
			// through MainConsole.
			this.MainConsole = parentForm;

			LoadThisWorkToFrame();
			SetControlStatus(false);
		}

        //构造函数


        public FormPromotions24(Dorvitec.Windows.FormConsoleBase parentForm, string handleBill)
        {
            // Only stored here. The bill is shown later by FormPromotions24_Load, once the grids
            // have been bound and set up.
            _handleBill = handleBill;

            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // Assigned before the tools are built, because LoadThisWorkToFrame reads
            // MainConsole.globalDorvitec.
            this.MainConsole = parentForm;

            LoadThisWorkToFrame();

            // Starts read-only, with the lookup tool enabled.
            SetControlStatus(false);
        }

        #endregion

		/// <summary>
		/// Builds the side tool panels: a lookup grid on the left and the command buttons on the
		/// right. Both are keyed by ModuleID. The right-hand buttons are the ones that later reach
		/// ButtonsClick.
		/// </summary>
		private void LoadThisWorkToFrame()
		{
			DevExpress.Utils.WaitDialogForm fm=null;
			try
			{
				this.Language = this.MainConsole.globalDorvitec.LanguageID;

				// Removes any tools already attached before the new ones are assigned.
				// LoadWorkTools then puts the new ones in place.
				this.ClearWorkTools();

				this._FindTools=new LookupGridTools(this, FormPromotions24.ModuleID);
				this._FindTools.WorkType = ShopWorkType.SpromoSelectByNo;
				this[ToolsPosition.Left] = _FindTools;
				// Focusing a row in the lookup grid opens the search dialog instead of showing a
				// bill directly.
				this._FindTools.FocusedRowChanged+=new EventHandler<ObjectEventArgs>(LookupGridTools_FocusedRowChanged);

				this[ToolsPosition.Right] = new ShopButtonTools(this, FormPromotions24.ModuleID);
				ShopButtonTools myTools = (ShopButtonTools)this[ToolsPosition.Right];
				myTools.ShowExportButton = false;
				myTools.ShowImportButton = false;
				myTools.ShowPrintButton =false;
				myTools.ShowBarcodeButton = false;
				myTools.ShowCancelButton = true;
                // Shows the Copy button, which ButtonsClick sends to ButtonCopyMethod.
                myTools.ShowCopyButton = true;
				
				this.LoadWorkTools();				
			}
			catch(Exception ex)
			{
				// Any failure while building the tools is only shown to the user, so the
				// constructor still goes on to SetControlStatus.
				Dorvitec.Common.ExceptionManager.ShowMessage (ex.Message,Text,ex.ToString());
			}
			finally
			{
				if (fm!=null) fm.Close();
				fm=null;
			}
		}

        
        #region 查单
		/// <summary>
		/// Opens the promotion search limited to type 24 and, on OK, refills the lookup grid with
		/// the results. The grid's rows are cleared first, so it shows only the latest search. If
		/// the user cancels, the grid keeps its old rows.
		/// </summary>
		private void LookupGridTools_FocusedRowChanged(object sender, ObjectEventArgs e)
		{
			FindPromo frm = new FindPromo(MainConsole.globalDorvitec);
            frm.Type = SPromoTypeID;
			if (frm.ShowDialog() == DialogResult.OK)
			{
				// Runs the query with the filter table built in the dialog.
				DataTable dt = SPromoEx.Find(frm.FilterTable);

				DataTable dtTemp = _FindTools.DataSource;
				dtTemp.Rows.Clear();
				DataRow dr;
				foreach(DataRow row in dt.Rows)
				{
					dr =dtTemp.NewRow();
                    dr["Bill"]              = row["SPromoID"];
                    dr["Posted"]            = row["Posted"];
                    // The three date columns are stored as yyyy-MM-dd text. Convert.ToDateTime
                    // throws on a DBNull value, so every returned row must carry these dates.
                    dr["Date"]              = Convert.ToDateTime(row["SPromo_Date"]).ToString("yyyy-MM-dd");
                    dr["Remark"]            = row["Remark"];
                    dr["Description"]       = row["Description"];
                    dr["SPromoTypeName"]    = row["SPromoTypeName"];
                    dr["Cancel"]            = row["Cancel"];
                    dr["TakeEffectDate"]    = Convert.ToDateTime(row["TakeEffectDate"]).ToString("yyyy-MM-dd");
                    dr["LapseDate"]         = Convert.ToDateTime(row["LapseDate"]).ToString("yyyy-MM-dd");
					dtTemp.Rows.Add(dr);			
				}
				_FindTools.DataSource=dtTemp;
			}
		}
        #endregion

        #region 加载界面

        /// <summary>
        /// Startup order matters. DisplayData("") binds the grids to the bill's table layout so
        /// that GridSetting can find its columns by name. ClearUI and SetControlStatus(false) then
        /// leave an empty, read-only form.
        /// </summary>
        private void FormPromotions24_Load(object sender, EventArgs e)
        {
            // Uses goods-condition grouping type 1 and hides the grouping selector. DisplayData
            // later overwrites the type from the saved bill's property rows.
            promoGoodsCondition1.GroupType = 1;
            promoGoodsCondition1.GroupVisible = false;
            DisplayData("");
            GridSetting();
            ClearUI();
            SetControlStatus(false);
            if (_handleBill != "")
            {
                _BillID = _handleBill;
                // Replaces the empty table set with the requested bill, then syncs the right-hand
                // buttons with its posted state.
                DisplayData(_handleBill);
                ((ShopButtonTools)this[ToolsPosition.Right]).IsPosted = _IsPosted;
                ((ShopButtonTools)this[ToolsPosition.Right]).SetButtons("NormalState");
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// Blanks every sub-control, both check boxes and both status tags. It clears rows only
        /// from the overlap and package tables of _DsMain. The null guard covers the case where no
        /// table set has been loaded yet.
        /// </summary>
        private void ClearUI()
        {
            promoOptions1.Reset();
            promoMainInfo1.Reset();
            promoCustomerCondition1.Reset();
            promoGoodsCondition1.Reset();
            showDataControl1.Reset();
            promoVIPCondition1.Reset();

            chkManualOption.Checked = false;
            chkOverlayAll.Checked = false;
            if (_DsMain != null)
            {
                // Clears these tables directly because dgRepeat and dgPromo are bound to them, not
                // reset through a control.
                _DsMain.Tables["SPromoExOverlap"].Rows.Clear();

                _DsMain.Tables["SPromoExSpType24"].Rows.Clear();
            }
            _IsPosted = false;
            _IsCancel = false;
            txtIsPostedTag.Text = "未审核";
            txtIsPostedTag.ForeColor = Color.Blue;
            txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;
            txtIsCancelTag.Text = "未取消";
            txtIsCancelTag.ForeColor = Color.Blue;
            txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;
        }

        /// <summary>
        /// 设置界面状态
        /// </summary>
        /// <param name="enabled"></param>
        private void SetControlStatus(bool enabled)
        {
            promoOptions1.Enabled = enabled;
            promoMainInfo1.Enabled = enabled;
            promoCustomerCondition1.SetControlStatus(enabled);
            promoGoodsCondition1.SetControlStatus(enabled);
            promoVIPCondition1.SetControlStatus(enabled);

            gvPromo.OptionsBehavior.Editable = enabled;

            chkManualOption.Enabled = enabled;
            // btnRepeat depends only on _BillState, not on the argument. It is enabled in Modify
            // state alone, so callers must set _BillState before calling this method. For example,
            // Add sets Add first, so the button stays disabled for a new bill.
            if (_BillState == Dorvitec.Generic.WsDorvitecModule.ObjectState.Modify)
            {
                btnRepeat.Enabled = true;
            }
            else
            {
                btnRepeat.Enabled = false;
            }
            _FindTools.Enabled = !enabled;

            chkOverlayAll.Enabled = enabled;
        }

        /// <summary> 
        /// 保存
        /// </summary> 
        private bool ButtionSaveMethod()
        {
            if (!CheckSaveData())
            {
                return false;
            }
            SetBillData(_DsMain);

            //检查客户权限
            DataTable dtCustomer = _DsMain.Tables["SPromoExCustomer"].Copy();
            DataSet dsCustomer = new DataSet();
            dsCustomer.Tables.Add(dtCustomer);
            if (!SPromoEx.CheckCustomerRight(MainConsole.globalDorvitec.UserID, dsCustomer))
            {
                Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
                return false;
            }

            bool isAdd = false;
            // Save gets true as its second argument in Modify state only. Add state passes false,
            // as ButtonCopyMethod does.
            if (_BillState == Dorvitec.Generic.WsDorvitecModule.ObjectState.Modify)
            {
                isAdd = true;
            }
            // The number returned by Save becomes the bill number, and the bill is then reloaded
            // from the server. The screen therefore shows what was stored, not the local edits.
            _BillID = SPromoEx.Save(_DsMain, isAdd, promoMainInfo1.SPromoID, MainConsole.globalDorvitec.UserID);
            promoMainInfo1.SPromoID = _BillID;
            DisplayData(_BillID);
            return true;
        }

        /// <summary>
        /// 是否有数据需要保存
        /// </summary>
        /// <returns></returns>
        private bool CheckSaveData()
        {

            // Date type 2 requires at least one row in each of the year, month and day tables.
            if (promoMainInfo1.SpDateType == 2)
            {
                #region 年，月，日
                if (!GenericObject.IsHasRow(promoMainInfo1.YearDataSource))
                {
                    Utility.ShowMessage("请选择促销年份", "数据检查");
                    return false;
                }
                if (!GenericObject.IsHasRow(promoMainInfo1.MonthDataSource))
                {
                    Utility.ShowMessage("请选择促销月份", "数据检查");
                    return false;
                }
                if (!GenericObject.IsHasRow(promoMainInfo1.DayDataSource))
                {
                    Utility.ShowMessage("请选择促销日期", "数据检查");
                    return false;
                }
                #endregion
            }

            if (promoMainInfo1.TakeEffectDate > promoMainInfo1.LapseDate)
            {
                Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }

            // Accepts only values in the range greater than 0 and at most 1. For example, 0.85 and
            // 1 pass, while 0 and 1.2 fail.
            if (promoMainInfo1.BalanceDiscount > 1 || promoMainInfo1.BalanceDiscount <= 0)
            {
                Utility.ShowMessage("商场额计算折扣要大于0并且不能大于1", "数据检查");
                return false;
            }
            if (promoMainInfo1.Priority == "")
            {
                Utility.ShowMessage("优先级必须设置", "数据检查");
                return false;
            }
            // A missing or zero package quantity jumps to the goods tab, index 1.
            if (!checkPromoMathod())
            {
                Utility.ShowMessage("请设置数量条件价格", "数据检查");
                tabControlDorvitec1.SelectedTabPageIndex = 1;
                return false;
            }

            if (!checkCustomer())
            {
                // In agent mode a shop is required. Otherwise the user may confirm saving the
                // promotion for all shops.
                if (!Dorvitec.Generic.GlobalDorvitec.IsAgentMode)
                {
                    if (Utility.ShowMessage("没有选择促销店铺，是否按所有店铺进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        tabControlDorvitec1.SelectedTabPageIndex = 0;
                        return false;
                    }
                }
                else
                {
                    Utility.ShowMessage("请选择促销店铺", "");
                    tabControlDorvitec1.SelectedTabPageIndex = 0;
                    return false;
                }
            }

            if (!checkGoodsCondition())
            {
                if (Utility.ShowMessage("没有选择促销货品条件，是否按所有货品进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlDorvitec1.SelectedTabPageIndex = 1;
                    return false;
                }
            }
            if (!checkVip())
            {
                if (Utility.ShowMessage("没有选择VIP，是否按所有VIP促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlDorvitec1.SelectedTabPageIndex = 2;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the goods-condition control's table, which DisplayData binds to
        /// SPromoEx24GoodsCondition. It returns false if IsHasRow reports no rows, or if any
        /// non-deleted row has Quantity 0. For example, rows with quantities 2 and 0 fail, and rows
        /// with 2 and 3 pass.
        /// </summary>
        private bool checkPromoMathod()
        {
            DataTable dt = promoGoodsCondition1.DataSource;
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }
            Decimal qty = 0;
            foreach (DataRow row in dt.Rows)
            {
                // Deleted rows are skipped because reading a field of a deleted DataRow throws.
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                qty = GenericObject.ConvertToDecimal(row["Quantity"]);
                if (qty == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The next four helpers report only whether the named table of _DsMain has rows, judged by
        /// GenericObject.IsHasRow.
        /// </summary>
        private bool checkVip()
        {
            DataTable dt = _DsMain.Tables["SPromoExVip"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }
            return true;
        }

        private bool checkCustomer()
        {
            DataTable dt = _DsMain.Tables["SPromoExCustomer"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }
            return true;
        }

        private bool checkGoodsCondition()
        {
            DataTable dt = _DsMain.Tables["SPromoEx24GoodsCondition"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }
            return true;
        }

        private bool checkGoodsContent()
        {
            DataTable dt = _DsMain.Tables["SPromoExGoodsContent"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rewrites the header table as a single row and rebuilds all property rows from the
        /// controls. This gives nine property rows: seven yes/no flags stored as "1" or "0", and
        /// two integers. DisplayData reads these back through Utility.GetPromoOption under the same
        /// names, so both lists must stay in step.
        /// </summary>
        private void SetBillData(DataSet ds)
        {
            // Removing the old rows first keeps exactly one header row and one row per property
            // name.
            ds.Tables["SPromoEx"].Rows.Clear();
            DataRow row = ds.Tables["SPromoEx"].NewRow();
            ds.Tables["SPromoEx"].Rows.Add(row);

            row["SPromoID"] = promoMainInfo1.SPromoID;
            row["Description"] = promoMainInfo1.Description;
            row["Manual_ID"] = promoMainInfo1.Manual_ID;
            row["Remark"] = promoMainInfo1.Remark;
            row["SPromo_Date"] = promoMainInfo1.SPromo_Date;
            row["TakeEffectDate"] = promoMainInfo1.TakeEffectDate;
            row["LapseDate"] = promoMainInfo1.LapseDate;
            row["SPromoTypeID"] = SPromoTypeID; //促销类型
            row["BalanceDiscount"] = promoMainInfo1.BalanceDiscount;
            row["ChannelID"] = GlobalDorvitec.ChannelID;
            row["Priority"] = promoMainInfo1.Priority;
            row["Exclusive"] = promoMainInfo1.Exclusive;

            ds.Tables["SPromoExProp"].Rows.Clear();
            DataRow rowProp = null;
            // pValue and pName are matched by position. A flag added to one array needs its name
            // at the same index in the other.
            Boolean[] pValue ={ promoOptions1.CantExchange, promoOptions1.CantUseValueCard, promoOptions1.OnlyVip, promoOptions1.VipNotDiscount, promoOptions1.VipNotIntegral, chkManualOption.Checked, chkOverlayAll.Checked};
            string[] pName ={ "CantExchange", "CantUseValueCard", "OnlyVip", "VipNotDiscount", "VipNotIntegral", "IsManual", "OverlayAll"};
            for (int i = 0; i < pValue.Length; i++)
            {
                rowProp = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(rowProp);
                // Keyed by _BillID, which in Add state is the number generated when Add was
                // pressed.
                rowProp["SPromoID"] = _BillID;
                rowProp["Name"] = pName[i];
                rowProp["Value"] = (pValue[i] == true) ? "1" : "0";
            }
            int[] pValue1 ={ promoMainInfo1.SpDateType, promoGoodsCondition1.GroupType };
            string[] pName1 ={ "SpDateType", "GoodsConditionGroupType" };
            for (int i = 0; i < pValue1.Length; i++)
            {
                rowProp = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(rowProp);
                rowProp["SPromoID"] = _BillID;
                rowProp["Name"] = pName1[i];
                rowProp["Value"] = pValue1[i];
            }
        }

        /// <summary>
        /// 显示界面
        /// </summary>
        /// <param name="id"></param>
        private void DisplayData(string id)
        {
            _DsMain = SPromoEx.SelectByID(id);
            // Moves to the first tab before the new bill is bound.
            if (tabControlDorvitec1.SelectedTabPageIndex != 0)
            {
                tabControlDorvitec1.SelectedTabPageIndex = 0;
            }
            // Rights are checked again for each bill shown. The result controls delete, post,
            // cancel and access to the package tab.
            HaveCustomerRight = SPromoEx.CheckCustomerRight(MainConsole.globalDorvitec.UserID, id);
            if (_DsMain.Tables[0].Rows.Count > 0)
            {
                DataRow rowMain = _DsMain.Tables[0].Rows[0];
                string type = GenericObject.ConvertToString(rowMain["SPromoTypeID"]);
                promoMainInfo1.SPromoExTypeID = Utility.GetSPromoExTypeByID(type);
                promoMainInfo1.SPromoID = GenericObject.ConvertToString(rowMain["SPromoID"]);
                promoMainInfo1.Description = GenericObject.ConvertToString(rowMain["Description"]);
                promoMainInfo1.Manual_ID = GenericObject.ConvertToString(rowMain["Manual_ID"]);
                promoMainInfo1.Remark = GenericObject.ConvertToString(rowMain["Remark"]);
                promoMainInfo1.SPromo_Date = Convert.ToDateTime(rowMain["SPromo_Date"]);
                promoMainInfo1.TakeEffectDate = Convert.ToDateTime(rowMain["TakeEffectDate"]);
                promoMainInfo1.LapseDate = Convert.ToDateTime(rowMain["LapseDate"]);
                promoMainInfo1.BalanceDiscount = GenericObject.ConvertToDecimal(rowMain["BalanceDiscount"]);
                promoMainInfo1.Exclusive = GenericObject.ConvertToBoolean(rowMain["Exclusive"]);
                promoMainInfo1.Priority = GenericObject.ConvertToString(rowMain["Priority"]);
                _IsPosted = GenericObject.ConvertToBoolean(rowMain["Posted"]);
                _IsCancel = GenericObject.ConvertToBoolean(rowMain["Cancel"]);

                showDataControl1.lblOperator.Text = GenericObject.ConvertToString(rowMain["Operator"]) + "/" + GenericObject.ConvertToString(rowMain["OperatorName"]);
                // Input_Date is cast directly, so it must not be DBNull. ModifyDate and PostedDate
                // below are shown as empty when null.
                showDataControl1.lblInput_Date.Text = ((DateTime)rowMain["Input_Date"]).ToShortDateString();
                showDataControl1.lblModifyOperator.Text = GenericObject.ConvertToString(rowMain["ModifyOperator"]) + "/" + GenericObject.ConvertToString(rowMain["ModifyOperatorName"]);
                showDataControl1.lblModifyDate.Text = rowMain["ModifyDate"] == DBNull.Value ? "" : ((DateTime)rowMain["ModifyDate"]).ToShortDateString();
                showDataControl1.lblPostUser.Text = GenericObject.ConvertToString(rowMain["PostUser"]) + "/" + GenericObject.ConvertToString(rowMain["PostUserName"]);
                showDataControl1.lblPostDate.Text = rowMain["PostedDate"] == DBNull.Value ? "" : ((DateTime)rowMain["PostedDate"]).ToShortDateString();
            }
            else
            {
                ClearUI();
            }
            promoMainInfo1.SPromoExTypeID = this.MainConsole.Text;
            promoMainInfo1.YearDataSource = _DsMain.Tables["SPromoExYear"];
            promoMainInfo1.MonthDataSource = _DsMain.Tables["SPromoExMonth"];
            promoMainInfo1.DayDataSource = _DsMain.Tables["SPromoExDay"];
            promoMainInfo1.WeekDataSource = _DsMain.Tables["SPromoExWeek"];
            promoMainInfo1.TimeDataSource = _DsMain.Tables["SPromoExTime"];
            // Missing option rows depend on what GetPromoOption and the conversions return for
            // them. DisplayData applies no defaults of its own.
            promoMainInfo1.SpDateType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SpDateType"));
            promoOptions1.CantExchange = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantExchange"));
            promoOptions1.CantUseValueCard = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantUseValueCard"));
            promoOptions1.OnlyVip = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OnlyVip"));
            promoOptions1.VipNotDiscount = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotDiscount"));
            promoOptions1.VipNotIntegral = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotIntegral"));
            chkManualOption.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "IsManual"));
            chkOverlayAll.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OverlayAll"));
            promoCustomerCondition1.DataSource = _DsMain.Tables["SPromoExCustomer"];
            // Package lines and their goods conditions come from two tables that share the ID
            // column.
            dgPromo.DataSource = _DsMain.Tables["SPromoExSpType24"];
            promoGoodsCondition1.DataSource = _DsMain.Tables["SPromoEx24GoodsCondition"];
            promoGoodsCondition1.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsConditionGroupType"));
            // Called directly because binding a new table set does not raise this view's event
            // here. It passes the focused package's ID to the goods-condition control.
            gvPromo_FocusedRowChanged(null, null);
            promoVIPCondition1.DataSource = _DsMain.Tables["SPromoExVip"];

            if (_IsPosted)
            {
                txtIsPostedTag.Text = "审核";
                txtIsPostedTag.ForeColor = Color.Red;
                txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;
            }
            else
            {
                txtIsPostedTag.Text = "未审核";
                txtIsPostedTag.ForeColor = Color.Blue;
                txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;
            }

            if (_IsCancel)
            {
                txtIsCancelTag.Text = "取消";
                txtIsCancelTag.ForeColor = Color.Red;
                txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
            }
            else
            {
                txtIsCancelTag.Text = "未取消";
                txtIsCancelTag.ForeColor = Color.Blue;
                txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;
            }
            
            // dgRepeat is bound to the same overlap table that btnRepeat_Click hands to the
            // overlap dialog.
            dgRepeat.DataSource = _DsMain.Tables["SPromoExOverlap"];
        }

        /// <summary>
        /// 设置grid的显示格式
        /// </summary>
        private void GridSetting()
        {
            if (dgPromo.DataSource != null)
            {
                gvPromo.Columns["SPromoID"].Visible = false;
                gvPromo.Columns["ID"].Visible = false;
                gvPromo.Columns["Package"].Caption = "套装";
                gvPromo.Columns["Amount"].Caption = "金额";
            }
            gvPromo.OptionsCustomization.AllowSort = false;

            if (dgRepeat.DataSource != null)
            {
                gvRepeat.Columns["SPromoID"].Visible = false;
                gvRepeat.Columns["OverlapSPromoID"].Caption = "叠加单号";
                gvRepeat.Columns["Manual_ID"].Caption = "手工单号";
                gvRepeat.Columns["SPromoTypeID"].Visible = false;
                gvRepeat.Columns["SPromoType"].Caption = "促销类型";
                gvRepeat.Columns["Description"].Caption = "促销描述";
                gvRepeat.Columns["Remark"].Caption = "促销备注";
                gvRepeat.Columns["Priority"].Caption = "优先级";
            }
        }

        #endregion

        #region 删除方法
        /// <summary>
        /// 删除一个Model
        /// </summary>
        private void ButtonDeleteMethod()
		{
            // Deletes on the server by bill number, recording the current user.
            SPromoEx.DeleteByID(_BillID, MainConsole.globalDorvitec.UserID);
			Utility.ShowMessage("删除成功", "提示信息");
		}
		#endregion

        #region 审核
        /// <summary>
        /// 审核一个Model
        /// </summary>
		private void ButtonPostMethod()
		{
            SPromoEx.Post(_BillID, MainConsole.globalDorvitec.UserID);
			Utility.ShowMessage("审核成功", "提示信息");
		}
		#endregion

        #region 复制
        /// <summary>
        /// 复制
        /// </summary>
        private void ButtonCopyMethod()
        {
            // An empty bill number means no bill is loaded.
            if (_BillID == string.Empty)
            {
                Utility.ShowMessage("请选择需要复制的单据!", "提示");
            }
            else
            {
                if (_DsMain != null)
                {
                    if (_DsMain.Tables[0].Rows.Count > 0)
                    {
                        // Only the creator may copy. A bill whose Operator is empty may also be
                        // copied.
                        if ((GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != MainConsole.globalDorvitec.UserID) && (GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != ""))
                        {
                            Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
                            return;
                        }
                    }
                }

                if (XtraMessageBox.Show("确认复制当前单据吗?", "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Works on a copy, so _DsMain and the grids keep the original bill.
                    DataSet dsCopy = _DsMain.Copy();
                    // Gives each package row a new Guid and moves its goods-condition rows to the
                    // same Guid, so the copy keeps its links without reusing the original IDs. For
                    // example, a package with two condition rows ends up with all three rows
                    // sharing one new ID.
                    foreach (DataRow dr in dsCopy.Tables["SPromoExSpType24"].Rows)
                    {
                        Guid tmpPromoID = Guid.NewGuid();
                        DataRow[] drsPromo = dsCopy.Tables["SPromoEx24GoodsCondition"].Select(string.Format("id = '{0}'", dr["ID"]));
                        foreach (DataRow dr2 in drsPromo)
                            dr2["ID"] = tmpPromoID;
                        dr["ID"] = tmpPromoID;
                    }

                    // Saved with false as the second argument. The returned number names the new
                    // bill offered to the user below.
                    string id = SPromoEx.Save(dsCopy, false, promoMainInfo1.SPromoID, MainConsole.globalDorvitec.UserID);

                    if (XtraMessageBox.Show(string.Format("生成单据[{0}],是否定位该单？", id), "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        _BillID = id;
                        DisplayData(id);
                        ((ShopButtonTools)this[ToolsPosition.Right]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Right]).SetButtons("NormalState");
                    }
                }
            }
        }
        #endregion

        #region 取消
        /// <summary>
        /// 取消一个Model
        /// </summary>
        private void ButtonCancelMethod()
        {
            // Cancels on the server, confirms to the user, then writes an entry to the operation
            // log with the bill number.
            SPromoEx.Cancel(_BillID,MainConsole.globalDorvitec.UserID);
            Utility.ShowMessage("取消成功", "提示信息");
            //记录操作
            Torvoza.Eip.BusinessCommon.RecordOperateLogData(
                0,
                "RentaNor.dll",
                "套餐促销",
                "取消",
                _BillID,
                "");
        }
		#endregion

		#region 重写基类方法 ButtonsClick
        /// <summary>
        /// 按钮的触发
        /// </summary>
        /// <param name="button"></param>
        /// <returns></returns>
		public override bool ButtonsClick(Dorvitec.Windows.ButtonDorvitec button, EventArgs e)
		{
			#region initlise
			// Returned to the framework after the switch. It stays true unless the user declines a
			// confirmation or Save fails.
			bool isToClear;
            isToClear = true;
			#endregion

			// Runs the base handling before this form's own handling of the button.
			base.ButtonsClick(button, e);
			switch(button.ButtonName)
			{
				// For Display, e carries the bill ID to show in ObjectEventArgs.ObjectDorvitec.
				case"Display":
					this._BillID=(string)((ObjectEventArgs)e).ObjectDorvitec;
					// Shown bills start read-only, and the buttons are updated from the loaded
					// posted and cancelled flags.
					this._BillState=Dorvitec.Generic.WsDorvitecModule.ObjectState.Browse;
					this.DisplayData(_BillID);
					((ShopButtonTools)this[ToolsPosition.Right]).IsPosted = this._IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.Right]).IsCancel = this._IsCancel;
                    ((ShopButtonTools)this[ToolsPosition.Right]).SetButtons("NormalState");
                    this.SetControlStatus(false);
                    break;
                // Sets Add state before SetControlStatus, so btnRepeat stays disabled for an
                // unsaved bill. A new number is reserved at once so that property rows can be
                // keyed by it.
                case "Add":
                    this._BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.Add;
                    ((ShopButtonTools)this[ToolsPosition.Right]).IsReset = false;
                    SetControlStatus(true);
                    ClearUI();
                    _BillID = Torvoza.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx","SPromoID","");
                    promoMainInfo1.SPromoID = _BillID;
                    promoMainInfo1.SPromoExTypeID = Utility.GetSPromoExTypeByID(FormPromotions24.SPromoTypeID);
                    HaveCustomerRight = true;
                    break;
				// Modify state is set before SetControlStatus, which is the only path that enables
				// btnRepeat.
				case"Modify":
					this._BillState=Dorvitec.Generic.WsDorvitecModule.ObjectState.Modify;
					this.SetControlStatus(true);
                    ((ShopButtonTools)this[ToolsPosition.Right]).IsReset = false;
					break;
				// Needs confirmation and shop rights. The BillID placed on the event arguments
				// tells the caller which bill was deleted.
				case"Delete":
					if(XtraMessageBox.Show("请确认是否删除","询问",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)==DialogResult.Yes)
					{
                        if (!HaveCustomerRight)
                        {
                            Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                            break;
                        }
                        ((ShopButtonTools)this[ToolsPosition.Right]).IsReset = true;
						((BillOperateEventArgs)e).BillID=_BillID;
						this.ButtonDeleteMethod();	
                        ClearUI();
					}
					else
					{
						isToClear = false;
					}
					break;
				// The tag is set to posted here and then reset from the reloaded bill by
				// DisplayData.
				case"Post":
					if(XtraMessageBox.Show("请确认是否审核","询问",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)==DialogResult.Yes)
					{
                        if (!HaveCustomerRight)
                        {
                            Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                            break;
                        }
                        ButtonPostMethod();
                        txtIsPostedTag.Text = "审核";
                        txtIsPostedTag.ForeColor = Color.Red;
                        txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;
                        this.DisplayData(_BillID);
                        ((ShopButtonTools)this[ToolsPosition.Right]).IsPosted = this._IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Right]).SetButtons("NormalState");
					}
					else
					{
						isToClear = false;
					}
					break;
                // The result of ButtionSaveMethod becomes the return value. A failed check leaves
                // the form editable in its current state.
                case "Save":
                    isToClear = ButtionSaveMethod();
                    if (isToClear)
                    {
                        XtraMessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this._BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.Browse;
                        SetControlStatus(false);
                        ((ShopButtonTools)this[ToolsPosition.Right]).IsPosted = this._IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Right]).SetButtons("NormalState");
                    }
					break;
				// Discards edits by reloading the bill shown in the header. After an Add, that is
				// the reserved number.
				case"Reset"://撤消
					if(XtraMessageBox.Show("请确认是否撤消","询问",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)==DialogResult.Yes)
					{
                        this._BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.Browse;
                        ((ShopButtonTools)this[ToolsPosition.Right]).IsReset = true;
                        DisplayData(promoMainInfo1.SPromoID);
                        SetControlStatus(false);
					}
					else
					{
						isToClear = false;
					}
                    break;
                case "Print":
                    break;
                // Needs confirmation and rights, then reloads the bill and updates the buttons
                // from the reloaded flags.
                case "Cancel":
                    if (XtraMessageBox.Show("请确认是否取消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                            break;
                        }
                        ButtonCancelMethod();
                        this.DisplayData(_BillID);
                        ((ShopButtonTools)this[ToolsPosition.Right]).IsPosted = this._IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Right]).IsCancel = this._IsCancel;
                        ((ShopButtonTools)this[ToolsPosition.Right]).SetButtons("NormalState");
                        txtIsCancelTag.Text = "取消";
                        txtIsCancelTag.ForeColor = Color.Red;
                        txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
                    }
                    break;
                case "Close":
                    ((FormConsoleBase)this.MainConsole).Close();
                    break;
                case "Copy":
                    ButtonCopyMethod();
                    break;
                default:
                    break;
            }
            return isToClear;
		}
		#endregion

		#region 软键盘数据处理函数
        /// <summary>
        /// Marks console keys as not handled here.
        /// </summary>
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
		{
			e.Handled=false;
		}


        #endregion

        #region Grid事件
        /// <summary>
        /// With the grid editable, pressing Down on the last row, or on an empty grid, commits the
        /// open edit and adds a row. For example, with 3 rows and row handle 2 focused, a new
        /// fourth row is created. Delete removes the focused row after confirmation.
        /// </summary>
        private void gvPromo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (gvPromo.OptionsBehavior.Editable && (gvPromo.FocusedRowHandle == gvPromo.RowCount - 1 || gvPromo.RowCount == 0))
                {
                    // Commits the cell being edited before the new row is added.
                    gvPromo.PostEditor();
                    gvPromo.AddNewRow();
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                if (gvPromo.RowCount == 0) { return; }
                if (!gvPromo.OptionsBehavior.Editable) { return; }
                if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    gvPromo.DeleteRow(gvPromo.FocusedRowHandle);
                }
            }
        }

        /// <summary>
        /// Each new package gets a fresh Guid. Goods-condition rows use this ID to point back to
        /// the package.
        /// </summary>
        private void gvPromo_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            gvPromo.SetRowCellValue(e.RowHandle, "ID", Guid.NewGuid());
            gvPromo.SetRowCellValue(e.RowHandle, "Package", "");
            gvPromo.SetRowCellValue(e.RowHandle, "Amount", 0);
        }

        private void gvPromo_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (!e.Valid)
            { return; }
            string val = Convert.ToString(e.Value);

        }
        #endregion

        #region 叠加
        /// <summary>
        /// Opens the overlap picker for the current bill, passing the overlap table that dgRepeat
        /// also shows.
        /// </summary>
        private void btnRepeat_Click(object sender, EventArgs e)
        {
            FormGetOverlap f = new FormGetOverlap(promoMainInfo1.SPromoID, _DsMain.Tables["SPromoExOverlap"]);
            f.ShowDialog();
        }
        #endregion

        #region 控制权限
        /// <summary>
        /// Stops the switch to the package tab when the user lacks shop rights for this bill.
        /// </summary>
        private void tabControlDorvitec1_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            if (e.Page.Equals(xtraTabPage2))
            {
                if (!HaveCustomerRight)
                {
                    Utility.ShowMessage("店铺权限不足，不允许查看!", "提示");
                    e.Cancel = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Passes the focused package's ID to the goods-condition control. DisplayData also calls
        /// this with null arguments.
        /// </summary>
        private void gvPromo_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            promoGoodsCondition1.ID = gvPromo.GetFocusedRowCellValue("ID");
        }

        /// <summary>
        /// True while the left button is held down on the tab control. Set on press and cleared on
        /// release.
        /// </summary>
        private bool IsRestSize = false;

        /// <summary>
        /// Vertical position within the tab control at the moment of the press.
        /// </summary>
        int y;

        /// <summary>
        /// A left press starts a drag that resizes the tab control from its top edge.
        /// </summary>
        private void tabControlDorvitec1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IsRestSize = true;
                y = e.Y;
            }
        }

        private void tabControlDorvitec1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && IsRestSize)
            {

                // With d = y - e.Y, the new height must be over 25 and the new top over 50. For
                // example, height 166 and top 316 with y = 5 and e.Y = -15 give d = 20, so the
                // height becomes 186 and the top 296, and the bottom edge stays where it was.
                if (25 < tabControlDorvitec1.Height + y - e.Y && tabControlDorvitec1.Location.Y + e.Y - y > 50)
                {
                    tabControlDorvitec1.Height += y - e.Y;
                    tabControlDorvitec1.Location.Offset(0, e.Y - y);
                    tabControlDorvitec1.Location = new Point(0, tabControlDorvitec1.Location.Y + e.Y - y);
                }

                // The anchor stays at the press point, because the control moves with the cursor
                // and the cursor stays at that point relative to the control.
            }
        }

        /// <summary>
        /// Releasing the left button ends the drag.
        /// </summary>
        private void tabControlDorvitec1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IsRestSize = false;
            }
        }
	}
}
