/*
 * Edits one promotion bill of fixed type "1" (the buy-one-get-one model) inside a console work
 * area. DisplayData loads the whole bill through SPromoEx.SelectByID into _DsMain and binds its
 * tables to the child editors and grids, so user edits land in that dataset. Toolbar clicks reach
 * ButtonsClick, which sets _BillState and calls SetControlStatus to switch between read-only and
 * editing. On save, CheckSaveData validates, SetBillData rebuilds the header row and the
 * name/value option rows from the controls, and SPromoEx.Save persists _DsMain. DisplayData then
 * reads those same option names back to restore the controls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Regent.Windows;
using Regent.Common;
using RentaNor;
using Regent.Pos;
using Regent.Generic;
using Torvoza.Fgs.Agent;
using Torvoza.Eip.BusinessControl;
using static Torvoza.Eip.BusinessCommon;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using WsRegentModule = Regent.Generic.WsRegentModule;
using WsRegentGeneric = Regent.Generic.WsRegentGeneric;

namespace RentaNor
{
    /// <summary>
    /// 买一送一模型
    /// </summary>
    public partial class FormPromotions1 : AreaWorkBase
    {
        /// <summary>
        /// Identifies this work area to both tool bars.
        /// </summary>
        private const string ModuleID = "SpromoBuyOneFreeOne";
        /// <summary>
        /// Written into the header row, passed to the search dialog as its filter type, and used to
        /// look up the type label shown in promoMainInfo1.
        /// </summary>
        private const string SPromoTypeID = "1";
        WsRegentGeneric.Customer[] _Customers;
        /// <summary>
        /// Top tool bar. Its rows are filled by the search handler, and it is disabled while the
        /// bill is being edited so another bill cannot be picked mid-edit.
        /// </summary>
        LookupGridTools _FindTools; // 查找工具栏
        /// <summary>
        /// Current bill number. It is set by Display, Add, Save and Copy, and it is the key used by
        /// Delete, Post and Cancel and by every SPromoExProp row written in SetBillData.
        /// </summary>
        string _BillID = "";// 当前的单号
        WebServiceRegentGeneric wsRegentGeneric = new WebServiceRegentGeneric();
        /// <summary>
        /// Both flags are refreshed from the Posted and Cancel columns in DisplayData, reset by
        /// ClearUI, and pushed to the bottom button bar so it can choose which buttons to offer.
        /// </summary>
        bool _IsPosted = false;     // 单据是否审核
        bool _IsCancel = false;     // 单据是否取消
        /// <summary>
        /// Holds every table of the loaded bill (header, options, dates, stores, goods, VIP,
        /// quantity rows, overlaps). DisplayData replaces it on each load and rebinds all child
        /// controls to the new tables.
        /// </summary>
        DataSet _DsMain;
        DataSet _MasterData = new DataSet();
        /// <summary>
        /// Recomputed for the loaded bill in DisplayData and forced to true on Add. While false it
        /// blocks delete, post and cancel, and it blocks opening the promotion-method tab.
        /// </summary>
        bool HaveCustomerRight = true;//店铺权限
        //保存传进来的BillID.
        string _handleBill = "";

        /// <summary>
        /// Vertical mouse position at the left-button press on the tab control. It is the reference
        /// point for each drag step in tabControlRegent1_MouseMove.
        /// </summary>
        int y;                    //记录鼠标按下去的坐标值.
        /// <summary>
        /// Set on left press and cleared on left release. While set, mouse moves resize the tab
        /// control.
        /// </summary>
        bool IsRestSize = false;  //鼠标变大小的标志符.

        public static AreaWorkBase MyAreaWorkBase = null;

        /// <summary>
        /// InitializeComponent must run first, because LoadThisWorkToFrame and SetControlStatus use
        /// the designer controls. SetControlStatus also needs _FindTools, which LoadThisWorkToFrame
        /// creates, so it has to come after that call.
        /// </summary>
        public FormPromotions1(FormConsoleBase parentForm)
        {
            InitializeComponent();
            this.MainConsole = parentForm;
            LoadThisWorkToFrame();
            SetControlStatus(false);
        }

        /// <summary>
        /// The bill id is kept here and opened in FormPromo_Load, once the form and its tool bars
        /// exist.
        /// </summary>
        public FormPromotions1(FormConsoleBase parentForm, string handleBill)
        {
            this._handleBill = handleBill;

            InitializeComponent();
            this.MainConsole = parentForm;
            LoadThisWorkToFrame();
            SetControlStatus(false);
        }


        /// <summary>
        /// Builds the top search bar and the bottom button bar for this module, then hands both to
        /// the frame.
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            DevExpress.Utils.WaitDialogForm f = null;

            try
            {
                // The language is set before the tool bars are constructed.
                this.Language = this.MainConsole.globalRegent.LanguageID;
                this.ClearWorkTools();
                _FindTools = new LookupGridTools(this, ModuleID);
                _FindTools.WorkType = ShopWorkType.Pos;
                this[ToolsPosition.Top] = _FindTools;
                // Choosing a row in the top bar opens the search dialog rather than loading a bill
                // directly.
                _FindTools.FocusedRowChanged += LookupGridTools_FocusedRowChanged;
                this[ToolsPosition.Bottom] = new ShopButtonTools(this, ModuleID);
                ShopButtonTools shopButtonTools1 = (ShopButtonTools)this[ToolsPosition.Bottom];
                shopButtonTools1.ShowExportButton = false;
                shopButtonTools1.ShowImportButton = false;
                shopButtonTools1.ShowPrintButton = false;
                shopButtonTools1.ShowBarcodeButton = false;
                // The cancel button is offered only to users who hold the "SpromoExUndoAction"
                // module right.
                shopButtonTools1.ShowCancelButton = GlobalRegent.GlobalRegentObject.RightListObject.IsHaveModuleRight("SpromoExUndoAction");
                shopButtonTools1.ShowCopyButton = true;
                // Runs after both tool positions are filled and configured.
                this.LoadWorkTools();

            }
            catch (Exception error)
            {
                // The error is shown and not rethrown, so the constructor goes on to
                // SetControlStatus.
                ExceptionManager.ShowMessage(error.Message, this.Text, error.ToString());
            }
            finally
            {
                if (f != null) f.Close();
                f = null;
            }
        }


        /// <summary>
        /// Opens the promotion search dialog for this type. On OK it replaces the top bar's rows
        /// with the matches, mapping SPromoID to Bill and formatting the three dates as yyyy-MM-dd
        /// text, for example 2024-03-01. If the dialog is closed another way, the list is left
        /// unchanged.
        /// </summary>
        private void LookupGridTools_FocusedRowChanged(object sender, ObjectEventArgs e)
        {
            FindPromo f = new FindPromo(this.MainConsole.globalRegent);
            f.Type = SPromoTypeID;
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Runs the query described by the dialog's filter table.
                DataTable dt = SPromoEx.Find(f.FilterTable);

                DataTable dt1 = this._FindTools.DataSource;
                // The bar's existing table is emptied and refilled, so its columns stay the ones
                // the bar defined.
                dt1.Rows.Clear();
                foreach (DataRow dr in dt.Rows)
                {
                    DataRow nwRow = dt1.NewRow();
                    nwRow["Bill"] = dr["SPromoID"];
                    nwRow["Posted"] = dr["Posted"];
                    nwRow["Date"] = Convert.ToDateTime(dr["SPromo_Date"]).ToString("yyyy-MM-dd");
                    nwRow["Remark"] = dr["Remark"];
                    nwRow["Description"] = dr["Description"];
                    nwRow["SPromoTypeName"] = dr["SPromoTypeName"];
                    nwRow["Cancel"] = dr["Cancel"];
                    nwRow["TakeEffectDate"] = Convert.ToDateTime(dr["TakeEffectDate"]).ToString("yyyy-MM-dd");
                    nwRow["LapseDate"] = Convert.ToDateTime(dr["LapseDate"]).ToString("yyyy-MM-dd");
                    dt1.Rows.Add(nwRow);
                }
                // The refilled table is handed back to the bar.
                _FindTools.DataSource = dt1;
            }
        }


        #region “加载”事件
        /// <summary>
        /// The first DisplayData call runs with an empty id only so that the grids are bound to
        /// tables and have columns before GridSetting captions them. Editing stays off until Add or
        /// Modify.
        /// </summary>
        private void FormPromo_Load(object sender, EventArgs e)
        {
            ClearUI();
            DisplayData("");
            GridSetting();
            SetControlStatus(false);

            // Set when the form was opened for a specific bill. That bill is loaded and the button
            // bar is put into its normal state using the loaded posted flag.
            if (_handleBill != "")
            {
                this._BillID = _handleBill;
                DisplayData(_handleBill);
                ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = this._IsPosted;
                ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
            }
            // The check box is hidden here, but its value is still loaded in DisplayData and
            // written as RestoreDpPrice in SetBillData.
            chkRestoreDpPrice.Visible = false;
        }
        #endregion

        #region 清除UI
        /// <summary>
        /// Returns every editor to its default. Of the dataset, only the quantity rows and the
        /// overlap rows are emptied here; the other tables are cleared through the child controls'
        /// Reset calls, if at all.
        /// </summary>
        private void ClearUI()
        {
            promoOptions1.Reset();
            promoMainInfo1.Reset();
            tabPromoCustomer.Reset();
            promoGoodsCondition1.Reset();
            promoGoodsCondition2.Reset();
            promoVIPCondition1.Reset();
            showDataControl1.Reset();
            // Index 0 is the first price type in the combo list.
            cboxPrictType.SelectedIndex = 0;
            chkMinPay.Checked = false;
            chkMaxPay.Checked = false;
            chkManualOption.Checked = false;
            chkOverlayAll.Checked = false;
            chkRestoreDpPrice.Checked = false;
            chkSuperposeDiscountTicket.Checked = false;
            cboGoodsSpromoType.SelectedIndex = 0;
            cboxPrictType.SelectedIndex = 0;
            // _DsMain is still null on the first call from FormPromo_Load, so the table clearing
            // is skipped then.
            if (_DsMain != null)
            {
                this._DsMain.Tables["SPromoExSpType1"].Rows.Clear();
                _DsMain.Tables["SPromoExOverlap"].Rows.Clear();
            }
            this._IsPosted = false;
            this._IsCancel = false;

            // The status tags go back to blue "not posted" and "not cancelled".
            this.txtIsPostedTag.Text = "未审核";
            this.txtIsPostedTag.ForeColor = Color.Blue;
            this.txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;

            this.txtIsCancelTag.Text = "未取消";
            this.txtIsCancelTag.ForeColor = Color.Blue;
            this.txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;

        }
        #endregion

        #region 设置控件是否可用状态
        /// <summary>
        /// Turns editing on or off for every editor on the form. The overlap button ignores the
        /// argument and follows _BillState, so callers must set the state before calling this.
        /// </summary>
        private void SetControlStatus(bool enabled)
        {
            promoOptions1.Enabled = enabled;
            promoMainInfo1.Enabled = enabled;
            tabPromoCustomer.SetControlStatus(enabled);
            promoGoodsCondition1.SetControlStatus(enabled);
            promoGoodsCondition2.SetControlStatus(enabled);
            promoVIPCondition1.SetControlStatus(enabled);
            // Grid editing also controls whether gvPromo_KeyDown adds or deletes rows.
            gvPromo.OptionsBehavior.Editable = enabled;
            chkLoopCalculate.Enabled = enabled;
            cboxPrictType.Enabled = enabled;
            chkMinPay.Enabled = enabled;
            chkMaxPay.Enabled = enabled;
            chkManualOption.Enabled = enabled;
            chkOverlayAll.Enabled = enabled;
            chkSuperposeDiscountTicket.Enabled = enabled;
            chkRestoreDpPrice.Enabled = enabled;

            if (this._BillState == WsRegentModule.ObjectState.Modify)
            {
                // Overlaps can be chosen only for a bill in Modify state, that is, one that
                // already exists.
                btnRepeat.Enabled = true;
            }
            else
            {
                btnRepeat.Enabled = false;
            }

            // The search bar works the opposite way to the editors, so the user cannot switch
            // bills while editing.
            this._FindTools.Enabled = !enabled;
        }
        #endregion

        #region 保存
        /// <summary>
        /// Returns false without saving when validation or the store-right check fails.
        /// ButtonsClick then keeps the form in edit mode. On success it reloads the saved bill from
        /// the server.
        /// </summary>
        private bool ButtionSaveMethod()
        {
            if (!CheckSaveData())
            {
                return false;
            }
            else
            {
                // Must come before the right check and the save, because it rebuilds the header
                // and option rows from the current controls.
                SetBillData(_DsMain); //设置单头数据
                // The store table is copied because a DataTable can belong to only one DataSet,
                // and adding the original to the new DataSet would throw.
                DataTable dt = _DsMain.Tables["SPromoExCustomer"].Copy();
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);

                if (!SPromoEx.CheckCustomerRight(this.MainConsole.globalRegent.UserID, ds))
                {
                    Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
                    return false;
                }

                // Modify means an existing bill is updated. New bills, including those created by
                // Add, are saved as inserts.
                bool isModify = false;
                if (this._BillState == WsRegentModule.ObjectState.Modify)
                {
                    isModify = true;
                }
                // The returned id becomes the current bill number and is shown in the header
                // editor.
                _BillID = SPromoEx.Save(_DsMain, isModify, promoMainInfo1.SPromoID, this.MainConsole.globalRegent.UserID);
                promoMainInfo1.SPromoID = _BillID;
                // Reloads everything from the server, which replaces _DsMain and rebinds the
                // controls.
                DisplayData(this._BillID);
                return true;
            }

        }

        #endregion

        #region 数据检查
        /// <summary>
        /// 检查数据是否符合规则
        /// </summary>
        /// <returns></returns>
        bool CheckSaveData()
        {
            //使用年月日设置检查
            if (promoMainInfo1.SpDateType == 2)
            {
                // Date type 2 needs at least one year, one month and one day row, each checked in
                // turn.
                if (!promoMainInfo1.YearDataSource.IsHasRow())
                {
                    Utility.ShowMessage("请选择促销年份", "数据检查");
                    return false;
                }
                if (!promoMainInfo1.MonthDataSource.IsHasRow())
                {
                    Utility.ShowMessage("请选择促销月份", "数据检查");
                    return false;
                }
                if (!promoMainInfo1.DayDataSource.IsHasRow())
                {
                    Utility.ShowMessage("请选择促销日期", "数据检查");
                    return false;
                }

            }
            // An effect date equal to the lapse date passes. Only a lapse date earlier than the
            // effect date is rejected.
            if (promoMainInfo1.TakeEffectDate > promoMainInfo1.LapseDate)
            {
                Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }
            // Accepted range is greater than 0 up to 1 inclusive. For example 0.85 and 1 pass,
            // while 0 and 1.2 fail.
            if (promoMainInfo1.BalanceDiscount > 1 || promoMainInfo1.BalanceDiscount <= 0)
            {
                Utility.ShowMessage("商场额计算折扣要大于0并且不能大于1", "数据检查");
                return false;
            }
            //优先级
            if (promoMainInfo1.Priority == "")
            {
                // Priority is a string, and an empty one is rejected.
                Utility.ShowMessage("优先级必须设置", "数据检查");
                return false;
            }

            // Page index 3 is the promotion-method tab, where the quantity grid lives.
            if (!checkPromoMathod())
            {
                Utility.ShowMessage("请设置促销方式的条件数量和促销数量", "数据检查");
                tabControlRegent1.SelectedTabPageIndex = 3;
                return false;
            }

            //检查是否超过最大权限
            if (!SPromoEx.IsAllCustInRight(_DsMain.Tables["SPromoExCustomer"], GlobalRegent.StaticUserID))
            {
                // Reached when at least one selected store lies outside the current user's rights.
                // This is checked before the empty-store question below.
                Utility.ShowMessage("当前选择的店铺超过用户的权限范围", null);
                return false;
            }

            //检查Customers
            if (!checkCustomer())
            {
                // In agent mode a store must be chosen. Otherwise the user may answer Yes and save
                // with an empty store table, which the prompt presents as promoting in all stores.
                if (!GlobalRegent.IsAgentMode)
                {
                    if (Utility.ShowMessage("没有选择促销店铺，是否按所有店铺进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        // Page 0 is the channel/store tab.
                        tabControlRegent1.SelectedTabPageIndex = 0;
                        return false;
                    }
                }
                else
                {
                    Utility.ShowMessage("请选择促销店铺", "");
                    tabControlRegent1.SelectedTabPageIndex = 0;
                    return false;
                }
            }
            //检查GoodsConditon
            if (!checkGoodsCondition())
            {
                // Answering Yes saves with no goods-condition rows. No switches to page 1 and
                // aborts the save.
                if (Utility.ShowMessage("没有选择促销货品条件，是否按所有货品进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlRegent1.SelectedTabPageIndex = 1;
                    return false;
                }
            }

            //检查GoodsContent
            if (!checkGoodsContent())
            {
                // Answering Yes saves with no goods-content rows. No switches to page 2 and aborts
                // the save.
                if (Utility.ShowMessage("没有选择促销货品内容，是否按所有货品内容促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlRegent1.SelectedTabPageIndex = 2;
                    return false;
                }
            }

            //VIP检查
            if (!checkVip())
            {
                // Page 4 is the VIP tab, the fifth page.
                if (Utility.ShowMessage("没有选择VIP，是否按所有VIP促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlRegent1.SelectedTabPageIndex = 4;
                    return false;
                }
            }
            // Only reached when every check passed or the user accepted each "all" question.
            return true;
        }

        //检查EX1
        private bool checkPromoMathod()
        {
            // Fails when the quantity grid has no rows, or when any live row has a zero condition
            // or promotion quantity. For example rows (2,1) and (3,1) pass, while (2,1) and (3,0)
            // fail.
            DataTable dt = (DataTable)dgPromo.DataSource;
            if (!dt.IsHasRow())
            {
                return false;
            }
            else
            {
                decimal d = new decimal(0);
                decimal s = new decimal(0);
                foreach (DataRow dr in dt.Rows)
                {
                    // Fields of a deleted row cannot be read through the default row version, so
                    // deleted rows are skipped.
                    if (dr.RowState == DataRowState.Deleted)
                        continue;
                    d = dr["ConditionQuantity"].ConvertToDecimal();
                    s = dr["SPromoQuantity"].ConvertToDecimal();
                    if (d == 0 || s == 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        //检查Customer
        private bool checkCustomer()
        {
            // Each of these checks only reports whether its table in _DsMain has any rows.
            // CheckSaveData decides what an empty table means.
            DataTable dt = _DsMain.Tables["SPromoExCustomer"];
            if (!dt.IsHasRow())
            {
                return false;
            }
            return true;
        }
        //检查GoodsCondition
        private bool checkGoodsCondition()
        {
            // Empty means no goods condition was chosen.
            DataTable dt = _DsMain.Tables["SPromoExGoodsCondition"];
            if (!dt.IsHasRow())
            {
                return false;
            }
            return true;
        }
        //检查GoodsContent
        private bool checkGoodsContent()
        {
            // Empty means no goods content was chosen.
            DataTable dt = _DsMain.Tables["SPromoExGoodsContent"];
            if (!dt.IsHasRow())
            {
                return false;
            }
            return true;
        }
        private bool checkVip()
        {
            // Empty means no VIP was chosen.
            DataTable dt = _DsMain.Tables["SPromoExVip"];
            if (!dt.IsHasRow())
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 保存的时候，设置数据
        /// <summary>
        /// Rewrites the header table as exactly one row, and the option table as name/value rows,
        /// from the current controls. Both tables are cleared first, so repeated saves do not pile
        /// up rows.
        /// </summary>
        private void SetBillData(DataSet ds)
        {
            //设置单头数据
            ds.Tables["SPromoEx"].Rows.Clear();
            DataRow dr = ds.Tables["SPromoEx"].NewRow();
            ds.Tables["SPromoEx"].Rows.Add(dr);
            dr["SPromoID"] = promoMainInfo1.SPromoID;
            dr["Description"] = promoMainInfo1.Description;
            dr["Manual_ID"] = promoMainInfo1.Manual_ID;
            dr["Remark"] = promoMainInfo1.Remark;
            dr["SPromo_Date"] = promoMainInfo1.SPromo_Date;
            dr["TakeEffectDate"] = promoMainInfo1.TakeEffectDate;
            dr["LapseDate"] = promoMainInfo1.LapseDate;
            dr["SPromoTypeID"] = SPromoTypeID;
            dr["Priority"] = promoMainInfo1.Priority;
            dr["Exclusive"] = promoMainInfo1.Exclusive;
            dr["BalanceDiscount"] = promoMainInfo1.BalanceDiscount;
            // The channel comes from the global settings, not from any control on this form.
            dr["ChannelID"] = GlobalRegent.ChannelID;
            //设置促销属性
            ds.Tables["SPromoExProp"].Rows.Clear();
            // optionValue and optionName are parallel arrays. Entry i is stored under name i, so
            // both must keep the same order and length. A new option also needs a matching read in
            // DisplayData.
            bool[] optionValue = {  promoOptions1.CantExchange,     promoOptions1.CantUseValueCard,
                                    promoOptions1.OnlyVip,          promoOptions1.VipNotDiscount,
                                    promoOptions1.VipNotIntegral,
                                    chkLoopCalculate.Checked,       chkMinPay.Checked,
                                    chkMaxPay.Checked,              chkManualOption.Checked,
                                    chkOverlayAll.Checked,          chkRestoreDpPrice.Checked,
                                    chkSuperposeDiscountTicket.Checked};

            string[] optionName = { "CantExchange",                 "CantUseValueCard",
                                    "OnlyVip",                      "VipNotDiscount",
                                    "VipNotIntegral",
                                    "LoopCalculate",                "MinPay",
                                    "MaxPay",                       "IsManual",
                                    "OverlayAll",                   "RestoreDpPrice",
                                    "SuperposeDiscountTicket"};


            for (int i = 0; i < optionValue.Length; i++)
            {
                DataRow dr1 = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(dr1);
                dr1["SPromoID"] = _BillID;
                dr1["Name"] = optionName[i];
                // Booleans are stored as text. For example, a checked minimum-pay box becomes Name
                // "MinPay", Value "1".
                dr1["Value"] = (optionValue[i] == true ? "1" : "0");
            }
            //设置价格计算类型
            DataRow dr11 = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(dr11);
            dr11["SPromoID"] = _BillID;
            dr11["Name"] = "PriceType";
            // The combo index itself is stored. Picking the second item (tag price) saves 1, and
            // DisplayData puts 1 back into SelectedIndex.
            dr11["Value"] = cboxPrictType.SelectedIndex;
            //设置货品促销类型
            DataRow dr111 = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(dr111);
            dr111["SPromoID"] = _BillID;
            dr111["Name"] = "GoodsSpromoType";
            // 0 covers condition and content goods; 1 covers content goods only, following the
            // combo's item order.
            dr111["Value"] = cboGoodsSpromoType.SelectedIndex;

            
            // Same parallel-array scheme as above, but the values are integers. DisplayData reads
            // these three names back into the date type and the two goods group types.
            int[] GroupValue = { promoMainInfo1.SpDateType, promoGoodsCondition1.GroupType, promoGoodsCondition2.GroupType };
            string[] GroupName = { "SpDateType", "GoodsConditionGroupType", "GoodsContentGroupType" };
            for (int i = 0; i < GroupValue.Length; i++)
            {
                DataRow drGroup = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(drGroup);
                drGroup["SPromoID"] = _BillID;
                drGroup["Name"] = GroupName[i];
                drGroup["Value"] = GroupValue[i];
            }
        }

        #endregion

        #region 主动显示数据
        /// <summary>
        /// Loads the bill with the given id and replaces _DsMain. With a header row, the header
        /// fields and status flags are filled in; without one, the UI is cleared. Either way every
        /// child control is then rebound to the new dataset's tables and the options are restored
        /// by name from SPromoExProp.
        /// </summary>
        private void DisplayData(string id)
        {

            _DsMain = SPromoEx.SelectByID(id);
            // The first page is selected before the store right is recomputed for the new bill.
            if (tabControlRegent1.SelectedTabPageIndex != 0)
            {
                tabControlRegent1.SelectedTabPageIndex = 0;
            }
            // The right is evaluated per bill id, and it later gates delete, post, cancel and the
            // method tab.
            HaveCustomerRight = SPromoEx.CheckCustomerRight(this.MainConsole.globalRegent.UserID, id);
            if (_DsMain.Tables[0].Rows.Count > 0)
            {
                DataRow dr = _DsMain.Tables[0].Rows[0];
                string typeid = dr["SPromoTypeID"].ConvertToString();
                // The type label comes from this form's fixed SPromoTypeID.
                promoMainInfo1.SPromoExTypeID = Utility.GetSPromoExTypeByID(SPromoTypeID);
                promoMainInfo1.SPromoID = dr["SPromoID"].ConvertToString();
                promoMainInfo1.Description = dr["Description"].ConvertToString();
                promoMainInfo1.Manual_ID = dr["Manual_ID"].ConvertToString();
                promoMainInfo1.Remark = dr["Remark"].ConvertToString();
                promoMainInfo1.SPromo_Date = Convert.ToDateTime(dr["SPromo_Date"]);
                promoMainInfo1.TakeEffectDate = Convert.ToDateTime(dr["TakeEffectDate"]);
                promoMainInfo1.LapseDate = Convert.ToDateTime(dr["LapseDate"]);
                promoMainInfo1.BalanceDiscount = dr["BalanceDiscount"].ConvertToDecimal();
                promoMainInfo1.Exclusive = dr["Exclusive"].ConvertToBoolean();
                promoMainInfo1.Priority = dr["Priority"].ConvertToString();
                // These flags drive the status tags below and the button bar's state in
                // ButtonsClick.
                this._IsPosted = dr["Posted"].ConvertToBoolean();
                this._IsCancel = dr["Cancel"].ConvertToBoolean();
                // Fills the bottom information strip from the header row.
                Utility.ShowOperator(showDataControl1, dr);
            }
            else
                ClearUI();

            //赋值
            promoMainInfo1.YearDataSource = _DsMain.Tables["SPromoExYear"];
            // The date-rule tables are bound on every load, including an empty one, so the date
            // editor always edits the current dataset.
            promoMainInfo1.MonthDataSource = _DsMain.Tables["SPromoExMonth"];
            promoMainInfo1.DayDataSource = _DsMain.Tables["SPromoExDay"];
            promoMainInfo1.WeekDataSource = _DsMain.Tables["SPromoExWeek"];
            promoMainInfo1.TimeDataSource = _DsMain.Tables["SPromoExTime"];

            //设置促销日期类型
            promoMainInfo1.SpDateType = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SpDateType").ConvertToInt();
            //设置促销属性
            promoOptions1.CantExchange = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantExchange").ConvertToBoolean();
            // Each option is read by the same name SetBillData writes.
            promoOptions1.CantUseValueCard = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantUseValueCard").ConvertToBoolean();
            promoOptions1.OnlyVip = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OnlyVip").ConvertToBoolean();
            promoOptions1.VipNotDiscount = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotDiscount").ConvertToBoolean();
            promoOptions1.VipNotIntegral = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotIntegral").ConvertToBoolean();
            chkLoopCalculate.Checked = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "LoopCalculate").ConvertToBoolean();
            //价格计算类型
            cboxPrictType.SelectedIndex = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "PriceType").ConvertToInt();
            //货品促销状态
            cboGoodsSpromoType.SelectedIndex = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsSpromoType").ConvertToInt();
            //最低支付
            chkMinPay.Checked = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "MinPay").ConvertToBoolean();
            //最高支付
            chkMaxPay.Checked = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "MaxPay").ConvertToBoolean();
            //手动激活
            chkManualOption.Checked = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "IsManual").ConvertToBoolean();
            //全部叠加
            chkOverlayAll.Checked = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OverlayAll").ConvertToBoolean();
            //叠加电子扣券
            chkSuperposeDiscountTicket.Checked = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SuperposeDiscountTicket").ConvertToBoolean();
            //还原吊牌价
            chkRestoreDpPrice.Checked = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "RestoreDpPrice").ConvertToBoolean();
            // After binding, the child controls and the grid edit these tables directly, and the
            // save reads them from _DsMain.
            tabPromoCustomer.DataSource = _DsMain.Tables["SPromoExCustomer"];
            promoGoodsCondition1.DataSource = _DsMain.Tables["SPromoExGoodsCondition"];
            promoGoodsCondition1.GroupType = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsConditionGroupType").ConvertToInt();
            promoGoodsCondition2.DataSource = _DsMain.Tables["SPromoExGoodsContent"];
            promoGoodsCondition2.GroupType = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsContentGroupType").ConvertToInt();
            // The quantity rows checked by checkPromoMathod and captioned by GridSetting.
            dgPromo.DataSource = _DsMain.Tables["SPromoExSpType1"];
            promoVIPCondition1.DataSource = _DsMain.Tables["SPromoExVip"];
            //控制审核状态显示
            if (this._IsPosted)
            {
                // A posted bill shows a red tag; otherwise the tag stays blue.
                this.txtIsPostedTag.Text = "审核";
                this.txtIsPostedTag.ForeColor = Color.Red;
                this.txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;
            }
            else
            {
                this.txtIsPostedTag.Text = "未审核";
                this.txtIsPostedTag.ForeColor = Color.Blue;
                this.txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;
            }

            //控制取消状态显示
            if (this._IsCancel)
            {
                // A cancelled bill shows a red tag; otherwise the tag stays blue.
                this.txtIsCancelTag.Text = "取消";
                this.txtIsCancelTag.ForeColor = Color.Red;
                this.txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
            }
            else
            {
                this.txtIsCancelTag.Text = "未取消";
                this.txtIsCancelTag.ForeColor = Color.Blue;
                this.txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;
            }
            // Overlap rows are shown here and edited through FormGetOverlap.
            dgRepeat.DataSource = _DsMain.Tables["SPromoExOverlap"];
        }
        #endregion

        #region 设置表格的风格和只读属性
        /// <summary>
        /// Captions the grid columns by name, so it must run after the grids have been bound to
        /// tables that hold these columns.
        /// </summary>
        private void GridSetting()
        {
            if (dgPromo.DataSource != null)
            {
                // The bill id column is hidden because every row carries the same current bill.
                gvPromo.Columns["SPromoID"].Visible = false;
                gvPromo.Columns["ConditionQuantity"].Caption = "数量(条件)";
                gvPromo.Columns["Surcharge"].Caption = "附加金额";
                gvPromo.Columns["SPromoQuantity"].Caption = "数量(促销)";

            }
            //取消标题排序功能
            gvPromo.OptionsCustomization.AllowSort = false;

            // Hides the id and type-id columns of the overlap grid and captions the rest.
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

        #region 删除
        /// <summary>
        /// The server delete is followed by a message. The caller then clears the UI.
        /// </summary>
        private void ButtonDeleteMethod()
        {
            SPromoEx.DeleteByID(_BillID, this.MainConsole.globalRegent.UserID);
            Utility.ShowMessage("删除成功", "提示信息");
        }
        #endregion

        #region 审核
        /// <summary>
        /// Posts on the server. The caller reloads the bill afterwards to pick up the new state.
        /// </summary>
        private void ButtonPostMethod()
        {
            SPromoEx.Post(_BillID, this.MainConsole.globalRegent.UserID);
            Utility.ShowMessage("审核成功", "提示信息");
        }
        #endregion

        #region 复制
        /// <summary>
        /// Saves the current dataset as a new bill after confirmation, then offers to open it. It
        /// stops when no bill is selected, or when the loaded bill has a non-empty operator other
        /// than the current user.
        /// </summary>
        private void ButtonCopyMethod()
        {
            if (_BillID == string.Empty)
            {
                Utility.ShowMessage("请选择需要复制的单据!", "提示");
                return;
            }
            if (_DsMain != null && _DsMain.Tables[0].Rows.Count > 0
                && _DsMain.Tables[0].Rows[0]["Operator"].ConvertToString() != this.MainConsole.globalRegent.UserID
                && _DsMain.Tables[0].Rows[0]["Operator"].ConvertToString() != ""
                )
            {
                Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
                return;
            }
            if (XtraMessageBox.Show("确认复制当前单据吗?", "询问"
                    , MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // isModify is false, so the loaded dataset is saved as a new bill, and the
                // returned number identifies the copy.
                string billID = SPromoEx.Save(_DsMain, false, promoMainInfo1.SPromoID, this.MainConsole.globalRegent.UserID);

                if (XtraMessageBox.Show(string.Format("生成单据[{0}],是否定位该单？", billID), "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this._BillID = billID;
                    DisplayData(billID);
                    ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = this._IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
                }
            }
        }
        #endregion

        #region 取消
        /// <summary>
        /// Cancels on the server, confirms to the user, and records a cancel entry in the operation
        /// log keyed by the bill number.
        /// </summary>
        private void ButtonCancelMethod()
        {
            SPromoEx.Cancel(_BillID, this.MainConsole.globalRegent.UserID);
            Utility.ShowMessage("取消成功", "提示信息");
            FunctionAgent.RecordOperateLogData((short)OperateType.Bills, "RentaNor.dll", "买一送一", "取消", _BillID,"");
        }
        #endregion

        /// <summary>
        /// 窗口内按钮实现的逻辑
        /// </summary>
        /// <param name="button"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override bool ButtonsClick(ButtonRegent button, EventArgs e)
        {
            // The return value tells the caller whether the action went ahead. It is false when
            // the user answers No to a confirmation or when the save fails.
            bool result = true;
            base.ButtonsClick(button, e);

            switch (button.ButtonName)
            {
                case "Display":
                    {
                        this._BillState = WsRegentModule.ObjectState.Display;
                        // For Display the event carries the chosen bill id.
                        this._BillID = (string)((ObjectEventArgs)e).ObjectRegent;
                        DisplayData(this._BillID);
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).IsCancel = this._IsCancel;
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = this._IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
                        SetControlStatus(false);
                    }
                    break;
                case "Add":
                    {
                        // The state is set before SetControlStatus so the overlap button stays
                        // disabled for a bill that does not exist yet.
                        this._BillState = WsRegentModule.ObjectState.New;
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).IsReset = false;
                        SetControlStatus(true);
                        ClearUI();
                        // A new number is drawn for SPromoEx.SPromoID with prefix "S" and shown at
                        // once in the header editor.
                        _BillID = Torvoza.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "");
                        promoMainInfo1.SPromoID = _BillID;
                        promoMainInfo1.SPromoExTypeID = Utility.GetSPromoExTypeByID(SPromoTypeID);
                        HaveCustomerRight = true;
                    }
                    break;
                case "Modify":
                    {
                        // The state is set before SetControlStatus, because that method reads it
                        // to enable the overlap button.
                        this._BillState = WsRegentModule.ObjectState.Modify;
                        SetControlStatus(true);
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).IsReset = false;
                    }
                    break;
                case "Delete":
                    // No is the default button, so Enter does not delete.
                    if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo,
                                               MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                        }
                        else
                        {
                            ((ShopButtonTools)this[ToolsPosition.Bottom]).IsReset = true;
                            ((BillOperateEventArgs)e).BillID = this._BillID;
                            // The bill id is put in the event args before the delete so the caller
                            // can see which bill was removed.
                            ButtonDeleteMethod();
                            ClearUI();
                        }
                    }
                    else
                        result = false;
                    break;
                case "Post":
                    // After posting, DisplayData reloads the bill so the posted flag and the
                    // button bar reflect the server.
                    if (XtraMessageBox.Show("请确认是否审核", "询问", MessageBoxButtons.YesNo,
                                                      MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (HaveCustomerRight)
                        {
                            ButtonPostMethod();
                            //审核状态
                            this.txtIsPostedTag.Text = "审核";
                            this.txtIsPostedTag.ForeColor = Color.Red;
                            this.txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;
                            DisplayData(_BillID);
                            ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = this._IsPosted;
                            ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
                        }
                        else
                        {
                            Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                        }
                    }
                    else
                        result = false;
                    break;
                case "Save":
                    // On failure the form stays in edit mode with the user's input intact.
                    result = ButtionSaveMethod();
                    //保存成功后的操作
                    if (result)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // After a successful save, the form returns to display mode.
                        this._BillState = WsRegentModule.ObjectState.Display;
                        SetControlStatus(false);
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = this._IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
                    }
                    break;
                case "Reset":
                    // Discards edits by reloading the bill from the server, which replaces _DsMain
                    // and the bindings.
                    if (XtraMessageBox.Show("请确认是否撤消", "询问", MessageBoxButtons.YesNo,
                                                     MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        this._BillState = WsRegentModule.ObjectState.Display;
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).IsReset = true;
                        DisplayData(promoMainInfo1.SPromoID);
                        SetControlStatus(false);
                    }
                    else
                        result = false;
                    break;
                case "Print":
                    break;
                // Cancel needs both confirmation and the store right.
                case "Cancel":
                    if (XtraMessageBox.Show("请确认是否取消", "询问", MessageBoxButtons.YesNo,
                                                      MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (HaveCustomerRight)
                        {
                            ButtonCancelMethod();
                            //取消状态
                            DisplayData(_BillID);
                            this.txtIsCancelTag.Text = "取消";
                            this.txtIsCancelTag.ForeColor = Color.Red;
                            this.txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
                            ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = this._IsPosted;
                            ((ShopButtonTools)this[ToolsPosition.Bottom]).IsCancel = this._IsCancel;
                            ((ShopButtonTools)this[ToolsPosition.Bottom]).IsCancel = this._IsCancel;
                            ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
                        }
                        else
                        {
                            Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                        }
                    }
                    else
                        result = false;
                    break;
                case "Close":
                    // Closes the hosting console, not only this work area.
                    this.MainConsole.Close();
                    break;
                case "Copy":
                    ButtonCopyMethod();
                    break;
                default:
                    break;
            }
            return result;
        }

        #region 接收窗口按键事件
        /// <summary>
        /// Keys from the console are left unhandled so they continue to other handlers.
        /// </summary>
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            e.Handled = false;
        }
        #endregion

        #region 表格按键事件
        /// <summary>
        /// 增加删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvPromo_KeyDown(object sender, KeyEventArgs e)
        {
            // Down on the last row, on an empty grid, or with no valid focused row appends a new
            // row, but only while the grid is editable.
            if (e.KeyCode == Keys.Down)
            {
                if (this.gvPromo.OptionsBehavior.Editable
                    && (this.gvPromo.FocusedRowHandle == this.gvPromo.RowCount - 1 || this.gvPromo.RowCount == 0 || this.gvPromo.FocusedRowHandle == DevExpress.XtraGrid.GridControl.InvalidRowHandle))
                {
                    // Commits the value in the active editor before the new row takes focus.
                    this.gvPromo.PostEditor();
                    this.gvPromo.AddNewRow();
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete does nothing on an empty or read-only grid, and it asks for confirmation
                // before removing the focused row.
                if (this.gvPromo.RowCount == 0)
                    return;
                if (!this.gvPromo.OptionsBehavior.Editable)
                    return;
                if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo,
                                                   MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {

                    this.gvPromo.DeleteRow(this.gvPromo.FocusedRowHandle);
                }
            }
        }

        /// <summary>
        ///  表格默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvPromo_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // New rows start at zero. Because checkPromoMathod rejects zero quantities, a row
            // added and left as it is blocks the save until both quantities are filled in.
            gvPromo.SetRowCellValue(e.RowHandle, "ConditionQuantity", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "Surcharge", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "SPromoQuantity", 0);
        }
        #endregion

        /// <summary>
        /// Runs after the editor's own checks. A value already rejected is left as it is.
        /// </summary>
        private void gvPromo_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (!e.Valid)
                return;
            string currentValue = Convert.ToString(e.Value);
            // Uses the edited value to test whether another row already has the same condition
            // quantity and surcharge pair.
            bool isExists = Utility.IsExistsSameRecord(dgPromo, gvPromo, new string[] { "ConditionQuantity", "Surcharge" }, currentValue);
            if (isExists)
            {
                // Rejecting the value keeps the editor open with this message.
                e.Valid = false;
                e.ErrorText = "数量(条件)+附加金额不能重复,请检查！";

            }
        }

        private void btnRepeat_Click(object sender, EventArgs e)
        {
            // Passes the live overlap table, so rows the dialog changes appear in the overlap grid
            // and are saved with the bill.
            FormGetOverlap f = new FormGetOverlap(promoMainInfo1.SPromoID, _DsMain.Tables["SPromoExOverlap"]);
            f.ShowDialog();
        }

        /// <summary>
        /// Minimum pay and maximum pay exclude each other. Unchecking the other box fires its
        /// handler, which does nothing because that box is now unchecked, so the two handlers do
        /// not loop.
        /// </summary>
        private void chkMinPay_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMinPay.Checked)
            {
                chkMaxPay.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Mirror of the minimum-pay handler.
        /// </summary>
        private void chkMaxPay_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMaxPay.Checked)
            {
                chkMinPay.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Blocks switching to the promotion-method tab when the loaded bill is outside the user's
        /// store rights. Every other page opens freely.
        /// </summary>
        private void tabControlRegent1_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            if (e.Page.Equals(tabPromo))
            {
                if (HaveCustomerRight == false)
                {
                    Utility.ShowMessage("店铺权限不足，不允许查看!", "提示");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Only the left button starts a resize drag.
        /// </summary>
        private void tabControlRegent1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IsRestSize = true;
                y = e.Y;
            }
        }

        /// <summary>
        /// Drags the tab control's top edge. Moving the mouse up grows the height by the same
        /// amount the top moves up, so the bottom edge stays put.
        /// </summary>
        private void tabControlRegent1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && IsRestSize == true)
            {
                // Example: with height 150, top 340 and a press at y 10, moving to e.Y 0 gives a
                // new height of 160 and a new top of 330. Both limits hold, so the change is
                // applied.
                if (25 < tabControlRegent1.Height + y - e.Y &&
                    tabControlRegent1.Location.Y + e.Y - y > 50)//>50是为了防止tab下的控件会被tab控件覆盖
                {
                    tabControlRegent1.Height += y - e.Y;
                    tabControlRegent1.Location.Offset(0, e.Y - y);
                    tabControlRegent1.Location = new Point(0, tabControlRegent1.Location.Y + e.Y - y);
                }
                // The anchor stays at the press point, because the control moves with the cursor
                // and the cursor stays at that point relative to the control.
            }
        }

        /// <summary>
        /// Releasing the left button ends the resize drag.
        /// </summary>
        private void tabControlRegent1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IsRestSize = false;
            }
        }


    }
}
