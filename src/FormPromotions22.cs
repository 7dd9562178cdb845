/*
 * Edits promotion bills of type "22", whose tier rows pair an item count with a reduction amount.
 * DisplayData pulls the whole bill into `_DsMain` through `SPromoEx.SelectByID` and binds its
 * tables straight to the sub-controls and grids, so edits land in that DataSet. On save,
 * CheckSaveData validates it, SetBillData rebuilds the header and name/value option rows, and
 * `SPromoEx.Save` sends it. Toolbar clicks reach ButtonsClick, which sets `_BillState` and calls
 * SetControlStatus. `_BillID`, `_IsPosted`, `_IsCancel` and HaveCustomerRight are refreshed on
 * each DisplayData and read by the toolbar cases.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Dorvitec.Common;
using Dorvitec.Generic;
using Dorvitec.Generic.WsDorvitecModule;
using Dorvitec.Windows;
using Dorvitec.Pos;

using DevExpress.XtraEditors.DXErrorProvider;

using Torvoza.Fgs.Agent;
using static Torvoza.Eip.LanguageManager;
using Torvoza.Eip.BusinessControl;
using DevExpress.Utils;
using WsDorvitecGeneric = Dorvitec.Generic.WsDorvitecGeneric;

namespace RentaNor
{
    public partial class FormPromotions22 : AreaWorkBase
    {
        #region 全局变量
        /// <summary>
        /// Passed to both the LookupGridTools and ShopButtonTools constructors in
        /// LoadThisWorkToFrame.
        /// </summary>
        private const string ModuleID = "SpromoReduceAfterBuyForItem";//模块ID
        /// <summary>
        /// Name of the `_DsMain` table holding the tier rows (ConditionQuantity, SPromoAmount).
        /// dgPromo is bound to it, ClearUI empties it and checkPromoMathod validates it.
        /// </summary>
        private const string SPromoExSpType = "SPromoExSpType22";//主表名
        /// <summary>
        /// Written into the SPromoEx header row on every save, given to FindPromo to filter the
        /// search, and mapped to a type label when a new bill is added.
        /// </summary>
        private const string SPromoTypeID = "22";//促销类型ID
        public static AreaWorkBase MyAreaWorkBase = null;//类自身引用
        private WsDorvitecGeneric.Customer[] _Customers;//渠道表
        private LookupGridTools _FindTools;//单据查询工具
        /// <summary>
        /// Loaded from the Posted column by DisplayData and reset by ClearUI. ButtonsClick copies
        /// it into ShopButtonTools.IsPosted before SetButtons, so the toolbar state follows the
        /// last loaded bill.
        /// </summary>
        private bool _IsPosted = false;//是否审核
        /// <summary>
        /// Loaded from the Cancel column by DisplayData, reset by ClearUI and copied into
        /// ShopButtonTools.IsCancel.
        /// </summary>
        private bool _IsCancel = false;//是否取消
        private DataSet _MasterData = new DataSet();//主数据
        /// <summary>
        /// Replaced wholesale on every DisplayData. Every editor and grid binds directly to its
        /// tables, so it holds the in-memory edits that Save sends. It stays null until the first
        /// DisplayData, which is why ClearUI tests for null.
        /// </summary>
        private DataSet _DsMain;//主数据
        /// <summary>
        /// Recomputed from the server on each DisplayData and forced to true on Add. Delete, Post,
        /// Cancel and opening the promotion-method tab are all refused while it is false.
        /// </summary>
        private bool HaveCustomerRight = true;//判断当前用户是否有相应的店铺权限
        /// <summary>
        /// Bill number to open on Load; the default empty value means the form opens with no bill
        /// shown.
        /// </summary>
        private string _handleBill = "";
        #endregion

        #region 构造方法

        /// <summary>
        /// MainConsole must be set before LoadThisWorkToFrame, because that method reads its
        /// globalDorvitec. SetControlStatus must run after it, because it sets the Enabled flag of
        /// the `_FindTools` that LoadThisWorkToFrame creates.
        /// </summary>
        public FormPromotions22(FormConsoleBase parentForm)
        {
            InitializeComponent();
            this.MainConsole = parentForm;
            this.LoadThisWorkToFrame();
            this.SetControlStatus(false);
        }
        public FormPromotions22(FormConsoleBase parentForm,string handleBill)
        {
            // Stored before any other step so that FormPromotions4_Load can open this bill once
            // the form loads.
            _handleBill = handleBill;
            InitializeComponent();
            this.MainConsole = parentForm;
            this.LoadThisWorkToFrame();
            this.SetControlStatus(false);
        }
        #endregion
        #region 菜单定义

        /// <summary>
        /// 加载此模块菜单工具条
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            DevExpress.Utils.WaitDialogForm waitDialog = null;
            try
            {
                //先载入语言
                this.Language = this.MainConsole.globalDorvitec.LanguageID;
                // Drops any existing tool panels before the right-hand lookup and the bottom
                // button bar are rebuilt and registered through LoadWorkTools.
                this.ClearWorkTools();
                this._FindTools = new LookupGridTools(this, ModuleID);
                this._FindTools.WorkType = ShopWorkType.POPromotion;
                this[ToolsPosition.Right] = this._FindTools;
                // Despite the event's name, the handler opens a search dialog rather than loading
                // the focused bill.
                this._FindTools.FocusedRowChanged += new EventHandler<ObjectEventArgs>(LookupGridTools_FocusedRowChanged);

                this[ToolsPosition.Bottom] = new ShopButtonTools(this, ModuleID);
                ShopButtonTools tools = (ShopButtonTools)this[ToolsPosition.Bottom];
                tools.ShowExportButton = false;
                tools.ShowImportButton = false;
                tools.ShowPrintButton = false;
                tools.ShowBarcodeButton = false;
                // The cancel button is shown only when the current user holds the
                // "SpromoExUndoAction" module right.
                tools.ShowCancelButton = GlobalDorvitec.GlobalDorvitecObject.RightListObject.IsHaveModuleRight("SpromoExUndoAction");
                tools.ShowCopyButton = true;
                this.LoadWorkTools();
            }
            catch (Exception ex)
            {
                // Any failure while building the tools is shown to the user and not rethrown, so
                // the form still opens.
                ExceptionManager.ShowMessage(ex.Message, this.Text, ex.ToString());
            }
            finally
            {
                if (waitDialog != null)
                {
                    waitDialog.Close();
                }
                waitDialog = null;
            }
        }
        #endregion
        #region 菜单、工具条相应事件

        /// <summary>
        /// Opens the FindPromo search dialog limited to type 22. When the dialog returns OK, it
        /// replaces the rows of the lookup's table with the results of `SPromoEx.Find`, copying
        /// columns by name and formatting the three dates as yyyy-MM-dd text. If the dialog is
        /// dismissed, the list is left unchanged.
        /// </summary>
        void LookupGridTools_FocusedRowChanged(object sender, ObjectEventArgs e)
        {
            FindPromo find = new FindPromo(base.MainConsole.globalDorvitec);
            find.Type = SPromoTypeID;
            if (find.ShowDialog() == DialogResult.OK)
            {
                DataTable dtSource = Torvoza.Fgs.Agent.SPromoEx.Find(find.FilterTable);
                DataTable dtTarget = this._FindTools.DataSource;
                // Clears the lookup's existing table in place and refills it, then assigns it back
                // as DataSource so the lookup shows the new rows.
                dtTarget.Rows.Clear();
                foreach (DataRow sourceRow in dtSource.Rows)
                {
                    DataRow targetRow = dtTarget.NewRow();
                    targetRow["Bill"] = sourceRow["SPromoID"];
                    targetRow["Posted"] = sourceRow["Posted"];
                    targetRow["Date"] = Convert.ToDateTime(sourceRow["SPromo_Date"]).ToString("yyyy-MM-dd");
                    targetRow["Remark"] = sourceRow["Remark"];
                    targetRow["Description"] = sourceRow["Description"];
                    targetRow["SPromoTypeName"] = sourceRow["SPromoTypeName"];
                    targetRow["Cancel"] = sourceRow["Cancel"];
                    targetRow["TakeEffectDate"] = Convert.ToDateTime(sourceRow["TakeEffectDate"]).ToString("yyyy-MM-dd");
                    targetRow["LapseDate"] = Convert.ToDateTime(sourceRow["LapseDate"]).ToString("yyyy-MM-dd");
                    dtTarget.Rows.Add(targetRow);
                }
                this._FindTools.DataSource = dtTarget;
            }
        }
        /// <summary>
        /// Wired to the form's Load event.
        /// </summary>
        private void FormPromotions4_Load(object sender, EventArgs e)
        {
            // Called with an empty id so that `_DsMain` and `dgPromo.DataSource` get their tables
            // before GridSetting runs. GridSetting only captions the columns while a DataSource is
            // assigned.
            DisplayData("");
            GridSetting();
            // Resets the form after the initial load, clearing the tier and overlap rows in the
            // tables just loaded.
            ClearUI();
            this.SetControlStatus(false);
            // When opened for a specific bill, shows it read-only and puts the toolbar in
            // NormalState with that bill's posted flag.
            if (_handleBill != "")
            {
                _BillID = _handleBill;
                this.DisplayData(_handleBill);
                ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = _IsPosted;
                ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
            }
        }
        #endregion
        #region 公共方法


        /// <summary>
        /// 清空界面
        /// </summary>
        private void ClearUI()
        {
            // Brings every editor back to its new-bill defaults: price type and price way at index
            // 0, bill count 1, birthday options off, and both status tags blue with "未审核" and
            // "未取消".
            this.promoOptions1.Reset();
            this.promoMainInfo1.Reset();
            this.promoCustomerCondition1.Reset();
            this.promoGoodsCondition1.Reset();
            this.promoGoodsCondition2.Reset();//促销货品内容
            this.showDataControl1.Reset();
            this.promoVIPCondition1.Reset();//促销会员
            this.chkManualOption.Checked = false;
            this.chkOverlayAll.Checked = false;
            this.chkInputTokenCoil.Checked = false;
            // Only the tier table and the overlap table are emptied here; the other tables are
            // left to the sub-controls' Reset calls.
            if (this._DsMain != null)
            {
                // dgRepeat and dgPromo are bound to these same tables, so clearing the rows
                // empties both grids without rebinding.
                this._DsMain.Tables["SPromoExOverlap"].Rows.Clear();
                this._DsMain.Tables[SPromoExSpType].Rows.Clear();
            }
            _IsPosted = false;
            _IsCancel = false;
            this.cboxPrictType.SelectedIndex = 0;
            this.cboxPrictWay.SelectedIndex = 0;
            this.txtIsPostedTag.Text = "未审核";
            this.txtIsPostedTag.ForeColor = Color.Blue;
            this.txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;
            this.txtIsCancelTag.Text = "未取消";
            this.txtIsCancelTag.ForeColor = Color.Blue;
            this.txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;
            this.chkBirthMonth.Checked = false;
            this.chkBirthday.Checked = false;
            this.spinBillCount.Value = 1;
        }

        /// <summary>
        /// 设置界面控件的状态
        /// </summary>
        /// <param name="enabled"></param>
        private void SetControlStatus(bool enabled)
        {
            // Called with true for Add and Modify and with false for every read-only state.
            this.promoOptions1.Enabled = enabled;
            this.promoMainInfo1.Enabled = enabled;
            promoCustomerCondition1.SetControlStatus(enabled);
            this.promoGoodsCondition1.SetControlStatus(enabled);
            this.promoGoodsCondition2.SetControlStatus(enabled);
            gvPromo.OptionsBehavior.Editable = enabled;
            this.chkReturnTicketType.Enabled = enabled;
            this.chkInputTokenCoil.Enabled = enabled;
            this.chkLoopCalculate.Enabled = enabled;
            this.promoVIPCondition1.SetControlStatus(enabled);
            this.chkManualOption.Enabled = enabled;
            //促销叠加
            if (_BillState == ObjectState.Modify)
            {
                this.btnRepeat.Enabled = true;
            }
            else
            {
                this.btnRepeat.Enabled = false;
            }
            // The bill lookup works the other way round, so the user cannot switch bills while
            // editing.
            this._FindTools.Enabled = !enabled;

            this.chkBirthday.Enabled = enabled;
            this.chkBirthMonth.Enabled = enabled;
            this.spinBillCount.Enabled = enabled;

            this.cboxPrictType.Enabled = enabled;
            this.cboxPrictWay.Enabled = enabled;
            this.chkOverlayAll.Enabled = enabled;
        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <returns></returns>
        private bool ButtionSaveMethod()
        {
            // Runs validation first. It then writes the header and option rows into `_DsMain` and
            // checks the user's store rights on the SPromoExCustomer rows before calling the
            // server. After saving it reloads the bill from the server, which replaces `_DsMain`.
            // It returns false when validation or the rights check fails, and the form then stays
            // in edit mode.
            if (!CheckSaveData())
            {
                return false;
            }
            SetBillData(_DsMain);
            //停止保存没有权限的数据
            DataTable cTable = _DsMain.Tables["SPromoExCustomer"].Copy();
            DataSet csDs = new DataSet();
            csDs.Tables.Add(cTable);
            if (!Torvoza.Fgs.Agent.SPromoEx.CheckCustomerRight(this.MainConsole.globalDorvitec.UserID, csDs))
            {
                Dorvitec.Common.Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
                return false;
            }
            // The flag passed to Save is true in the Modify state and false otherwise, so Add
            // passes false, as ButtonCopyMethod also does.
            bool isNew = false;
            if (this._BillState == ObjectState.Modify)
            {
                isNew = true;
            }
            // The id returned by Save becomes both `_BillID` and the header's SPromoID before the
            // reload.
            _BillID = SPromoEx.Save(_DsMain, isNew, promoMainInfo1.SPromoID, base.MainConsole.globalDorvitec.UserID);
            promoMainInfo1.SPromoID = _BillID;
            DisplayData(_BillID);
            return true;
        }
        /// <summary>
        /// 数据检查
        /// </summary>
        /// <returns></returns>
        private bool CheckSaveData()
        {
            // Checks run in a fixed order and stop at the first failure. Hard errors just return
            // false. The empty-selection checks ask a Yes/No question, and No switches to the
            // matching tab: 0 for channels, 1 for goods condition, 2 for goods content, 3 for
            // promotion method, 4 for VIP. With date type 2, year, month and day selections must
            // each have rows.
            if (this.promoMainInfo1.SpDateType == 2)
            {
                if (!GenericObject.IsHasRow(this.promoMainInfo1.YearDataSource))
                {
                    Dorvitec.Common.Utility.ShowMessage("请选择促销年份", "数据检查");
                    return false;
                }
                if (!GenericObject.IsHasRow(this.promoMainInfo1.MonthDataSource))
                {
                    Dorvitec.Common.Utility.ShowMessage("请选择促销月份", "数据检查");
                    return false;
                }
                if (!GenericObject.IsHasRow(this.promoMainInfo1.DayDataSource))
                {
                    Dorvitec.Common.Utility.ShowMessage("请选择促销日期", "数据检查");
                    return false;
                }
            }
            #region 数据检查
            // Equal effective and lapse dates pass; only a lapse date earlier than the effective
            // date is rejected.
            if (promoMainInfo1.TakeEffectDate > promoMainInfo1.LapseDate)
            {
                Dorvitec.Common.Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }
            // The accepted range is (0, 1]: 0.95 and 1 pass, while 0 and 1.2 fail.
            if (promoMainInfo1.BalanceDiscount > 1 || promoMainInfo1.BalanceDiscount <= 0)
            {
                Dorvitec.Common.Utility.ShowMessage("商场额计算折扣要大于0并且不能大于1", "数据检查");
                return false;
            }
            if (promoMainInfo1.Priority == "")
            {
                Dorvitec.Common.Utility.ShowMessage("优先级必须设置", "数据检查");
                return false;
            }
            if (!checkPromoMathod())
            {
                Dorvitec.Common.Utility.ShowMessage("请设置促销方式的促销金额和扣减金额", "数据检查");
                this.tabControlDorvitec1.SelectedTabPageIndex = 3;
                return false;
            }
            if (!checkCustomer())
            {
                // Outside agent mode an empty store list can be confirmed as "all stores". In
                // agent mode at least one store is mandatory.
                if (!GlobalDorvitec.IsAgentMode)
                {
                    if (Dorvitec.Common.Utility.ShowMessage("没有选择促销店铺，是否按所有店铺进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        this.tabControlDorvitec1.SelectedTabPageIndex = 0;
                        return false;
                    }
                }
                else
                {
                    Dorvitec.Common.Utility.ShowMessage("请选择促销店铺", "");
                    this.tabControlDorvitec1.SelectedTabPageIndex = 0;
                    return false;
                }
            }
            if (!checkGoodsCondition())
            {
                if (Dorvitec.Common.Utility.ShowMessage("没有选择促销货品条件，是否按所有货品进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    this.tabControlDorvitec1.SelectedTabPageIndex = 1;
                    return false;
                }
            }
            if (!checkGoodsContent())
            {
                if (Dorvitec.Common.Utility.ShowMessage("没有选择促销货品内容，是否按所有货品内容促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    this.tabControlDorvitec1.SelectedTabPageIndex = 2;
                    return false;
                }
            }
            if (!checkVip())
            {
                if (Dorvitec.Common.Utility.ShowMessage("没有选择VIP，是否按所有VIP促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    this.tabControlDorvitec1.SelectedTabPageIndex = 4;
                    return false;
                }
            }
            // An electronic-voucher promotion must also be VIP-only and have the return-ticket
            // option ticked.
            if (this.chkInputTokenCoil.Checked)
            {
                if (!this.promoOptions1.OnlyVip)
                {
                    Dorvitec.Common.Utility.ShowMessage("选择了电子券则必须勾选只能VIP参与", "数据检查");
                    return false;
                }
                if (!this.chkReturnTicketType.Checked)
                {
                    Dorvitec.Common.Utility.ShowMessage("选择了电子券则必须勾选返券方式", "数据检查");
                    return false;
                }
            }
            #endregion
            return true;
        }
        /// <summary>
        /// Returns false when the tier table is empty, or when any live row has a zero
        /// ConditionQuantity or SPromoAmount. Rows (3, 50) and (5, 80) pass; adding (6, 0) fails.
        /// New grid rows start at zero, so they fail until both cells are filled.
        /// </summary>
        private bool checkPromoMathod()
        {
            DataTable spTypeTab = (DataTable)this.dgPromo.DataSource;
            if (!GenericObject.IsHasRow(spTypeTab))
            {
                return false;
            }
            decimal promoAmount = 0, promoMoney = 0;//促销金额和促销扣减金额

            foreach (DataRow row in spTypeTab.Rows)
            {
                // Reading fields of a deleted DataRow throws, so rows removed in the grid have to
                // be skipped before their values are read.
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }

                promoAmount = GenericObject.ConvertToDecimal(row["ConditionQuantity"]);
                promoMoney = GenericObject.ConvertToDecimal(row["SPromoAmount"]);
                if ((promoAmount == 0 || promoMoney == 0))
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Like checkCustomer, checkGoodsCondition and checkGoodsContent, this only reports whether
        /// the table in `_DsMain` has rows; CheckSaveData decides whether an empty table is
        /// acceptable.
        /// </summary>
        private bool checkVip()
        { 
            DataTable vipTab = _DsMain.Tables["SPromoExVip"];
            if (!GenericObject.IsHasRow(vipTab))
            {
                return false;
            }
            return true;
        }
        private bool checkCustomer()
        {
            DataTable customerTab = _DsMain.Tables["SPromoExCustomer"];
            if (!GenericObject.IsHasRow(customerTab))
            {
                return false;
            }
            return true;
        }
        private bool checkGoodsCondition()
        {
            DataTable goodsTab = _DsMain.Tables["SPromoExGoodsCondition"];
            if (!GenericObject.IsHasRow(goodsTab))
            {
                return false;
            }
            return true;
        }
        private bool checkGoodsContent() 
        {
            DataTable goodsTab = _DsMain.Tables["SPromoExGoodsContent"];
            if (!GenericObject.IsHasRow(goodsTab))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 设置促销数据
        /// </summary>
        /// <param name="ds"></param>
        private void SetBillData(DataSet ds)
        {
            // Rebuilds the single SPromoEx header row from promoMainInfo1 on each save, discarding
            // any header row already in the table. The type comes from the constant and the
            // channel from GlobalDorvitec.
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
            row["SPromoTypeID"] = SPromoTypeID;
            row["BalanceDiscount"] = promoMainInfo1.BalanceDiscount;
            row["ChannelID"] = GlobalDorvitec.ChannelID;
            row["Priority"] = promoMainInfo1.Priority;
            row["Exclusive"] = promoMainInfo1.Exclusive;

            // SPromoExProp is rebuilt as name/value rows: ten flags stored as "1"/"0", then
            // PriceType, PriceWay, three integer settings, BirthdayType and BillCount, 17 rows in
            // all. DisplayData reads them back by these same names, so a name changed here must
            // also change there.
            ds.Tables["SPromoExProp"].Rows.Clear();
            //促销选项
            bool[] values1 = new bool[]{promoOptions1.CantExchange,promoOptions1.CantUseValueCard,
                    promoOptions1.OnlyVip,promoOptions1.VipNotDiscount,promoOptions1.VipNotIntegral,
                    chkLoopCalculate.Checked,chkReturnTicketType.Checked,chkManualOption.Checked,chkOverlayAll.Checked,this.chkInputTokenCoil.Checked};
            // Matched to values1 by index: CantExchange pairs with promoOptions1.CantExchange, and
            // so on. A new flag needs an entry in both arrays at the same position.
            string[] names1 = new string[] { "CantExchange", "CantUseValueCard", "OnlyVip", "VipNotDiscount", "VipNotIntegral", "LoopCalculate", "ReturnTicketType", "IsManual","OverlayAll","InputTokenCoil" };
            for (int i = 0; i < values1.Length; i++)
            {
                DataRow tempRow = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(tempRow);
                // Option rows are tagged with `_BillID`, while the header takes
                // promoMainInfo1.SPromoID. The Add case sets both to the same new bill number.
                tempRow["SPromoID"] = _BillID;
                tempRow["Name"] = names1[i];
                tempRow["Value"] = values1[i] == true ? "1" : "0";
            }
            //价格计算方式类型
            DataRow tempRow2 = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(tempRow2);
            tempRow2["SPromoID"] = _BillID;
            tempRow2["Name"] = "PriceType";
            // The selected index is stored as-is and assigned back to SelectedIndex on load, so
            // the order of the combo items is the stored encoding: 0 is 生意额 and 1 is 吊牌额.
            tempRow2["Value"] = cboxPrictType.SelectedIndex;
            //价格计算方式
            DataRow tempRow3 = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(tempRow3);
            tempRow3["SPromoID"] = _BillID;
            tempRow3["Name"] = "PriceWay";
            tempRow3["Value"] = cboxPrictWay.SelectedIndex;
            //促销日期类型和条件组织方式
            int[] values2 = new int[] { promoMainInfo1.SpDateType, promoGoodsCondition1.GroupType, promoGoodsCondition2.GroupType };
            string[] names2 = new string[] { "SpDateType", "GoodsConditionGroupType", "GoodsContentGroupType" };
            for (int i = 0; i < values2.Length; i++)
            {
                DataRow tempRow = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(tempRow);
                tempRow["SPromoID"] = _BillID;
                tempRow["Name"] = names2[i];
                tempRow["Value"] = values2[i];
            }
            DataRow tempRow4 = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(tempRow4);
            tempRow4["SPromoID"] = _BillID;
            tempRow4["Name"] = "BirthdayType";
            // A ticked birthday checkbox wins over the birth-month one; with neither ticked an
            // empty value is stored. The CheckedChanged handlers already keep at most one of them
            // ticked.
            string birthdayType = "";
            if (this.chkBirthday.Checked)
            {
                birthdayType = "day";
            }
            else if (this.chkBirthMonth.Checked)
            {
                birthdayType = "month";
            }
            tempRow4["Value"] = birthdayType;
            DataRow tempRow5 = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(tempRow5);
            tempRow5["SPromoID"] = _BillID;
            tempRow5["Name"] = "BillCount";
            // The spin editor's decimal value is stored. DisplayData reads it back with
            // ConvertToInt.
            tempRow5["Value"] = this.spinBillCount.Value;
        }
        /// <summary>
        /// 显示数据
        /// </summary>
        /// <param name="id"></param>
        private void DisplayData(string id)
        {

            // Fetches the whole bill, header and child tables, into a new `_DsMain`, so any
            // unsaved edits in the previous DataSet are dropped.
            _DsMain = SPromoEx.SelectByID(id);
            // Moves to the first tab before HaveCustomerRight is recomputed. The tab guard only
            // acts when the page changes, so this keeps the rights-gated promotion-method tab from
            // staying open for a newly loaded bill.
            if (this.tabControlDorvitec1.SelectedTabPageIndex != 0)
            {
                this.tabControlDorvitec1.SelectedTabPageIndex = 0;
            }
            this.HaveCustomerRight = Torvoza.Fgs.Agent.SPromoEx.CheckCustomerRight(this.MainConsole.globalDorvitec.UserID, id);
            /************设置主数据界面************/
            if (_DsMain.Tables[0].Rows.Count > 0)
            {
                DataRow row = _DsMain.Tables[0].Rows[0];
                string typeID = GenericObject.ConvertToString(row["SPromoTypeID"]);
                promoMainInfo1.SPromoExTypeID = Dorvitec.Common.Utility.GetSPromoExTypeByID(typeID);
                promoMainInfo1.SPromoID = GenericObject.ConvertToString(row["SPromoID"]);
                promoMainInfo1.Description = GenericObject.ConvertToString(row["Description"]);
                promoMainInfo1.Manual_ID = GenericObject.ConvertToString(row["Manual_ID"]);
                promoMainInfo1.Remark = GenericObject.ConvertToString(row["Remark"]);
                promoMainInfo1.SPromo_Date = Convert.ToDateTime(row["SPromo_Date"]);
                promoMainInfo1.TakeEffectDate = Convert.ToDateTime(row["TakeEffectDate"]);
                promoMainInfo1.LapseDate = Convert.ToDateTime(row["LapseDate"]);
                promoMainInfo1.BalanceDiscount = GenericObject.ConvertToDecimal(row["BalanceDiscount"]);
                promoMainInfo1.Exclusive = GenericObject.ConvertToBoolean(row["Exclusive"]);
                promoMainInfo1.Priority = GenericObject.ConvertToString(row["Priority"]);
                _IsPosted = GenericObject.ConvertToBoolean(row["Posted"]);
                _IsCancel = GenericObject.ConvertToBoolean(row["Cancel"]);
                Utility.ShowOperator(showDataControl1, row);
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
            // Each option is looked up by the name SetBillData gave it and converted to the
            // editor's type.
            promoMainInfo1.SpDateType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SpDateType"));
            promoOptions1.CantExchange = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantExchange"));
            promoOptions1.CantUseValueCard = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantUseValueCard"));
            promoOptions1.OnlyVip = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OnlyVip"));
            promoOptions1.VipNotDiscount = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotDiscount"));
            promoOptions1.VipNotIntegral = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotIntegral"));
            this.chkLoopCalculate.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "LoopCalculate"));
            this.chkReturnTicketType.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "ReturnTicketType"));
            this.chkInputTokenCoil.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "InputTokenCoil"));
            string birthdayType = Utility.GetPromoOptionEx(_DsMain.Tables["SPromoExProp"], "BirthdayType");
            this.chkManualOption.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "IsManual"));
            this.chkOverlayAll.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OverlayAll"));
            // "day" ticks the birthday box and "month" the birth-month box; any other stored value
            // leaves both unticked.
            if (birthdayType == "day")
            {
                this.chkBirthday.Checked = true;
                this.chkBirthMonth.Checked = false;
            }
            else if (birthdayType == "month")
            {
                this.chkBirthday.Checked = false;
                this.chkBirthMonth.Checked = true;
            }
            else
            {
                this.chkBirthday.Checked = false;
                this.chkBirthMonth.Checked = false;
            }
            this.spinBillCount.Value = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "BillCount"));
            // Restores the index saved by SetBillData, for example 1 selects "1 - 吊牌额".
            this.cboxPrictType.SelectedIndex = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "PriceType"));
            this.cboxPrictWay.SelectedIndex = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "PriceWay"));
            this.promoCustomerCondition1.DataSource = _DsMain.Tables["SPromoExCustomer"];
            this.promoGoodsCondition1.DataSource = _DsMain.Tables["SPromoExGoodsCondition"];
            this.promoGoodsCondition1.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsConditionGroupType"));
            this.promoGoodsCondition2.DataSource = _DsMain.Tables["SPromoExGoodsContent"];
            this.promoGoodsCondition2.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsContentGroupType"));
            // Binding the table itself means grid edits go straight into `_DsMain`, the same
            // DataSet that Save sends.
            this.dgPromo.DataSource = _DsMain.Tables[SPromoExSpType];
            this.promoVIPCondition1.DataSource = _DsMain.Tables["SPromoExVip"];
            // The tags are red with "审核"/"取消" when set and blue otherwise, matching ClearUI's
            // defaults.
            if (_IsPosted)
            {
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
            if (_IsCancel)
            {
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
            this.dgRepeat.DataSource = this._DsMain.Tables["SPromoExOverlap"];
            
        }
        /// <summary>
        /// 设置网格表结构
        /// </summary>
        private void GridSetting()
        {
            // Captions the tier and overlap columns by name, which requires the grids to already
            // be bound to `_DsMain` tables that contain those columns. Sorting of the tier grid is
            // turned off whether or not it is bound.
            if (this.dgPromo.DataSource != null)
            {
                gvPromo.Columns["SPromoID"].Visible = false;
                gvPromo.Columns["ConditionQuantity"].Caption = "促销件数";
                gvPromo.Columns["SPromoAmount"].Caption = "抵减金额";
            }
            this.gvPromo.OptionsCustomization.AllowSort = false;
            if (this.dgRepeat.DataSource != null)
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
        /// <summary>
        /// 删除按钮
        /// </summary>
        private void ButtonDeleteMethod()
        {
            // Deletes the bill on the server by `_BillID`; the Delete case clears the form
            // afterwards.
            Torvoza.Fgs.Agent.SPromoEx.DeleteByID(_BillID, this.MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("删除成功", "提示信息");
        }
        /// <summary>
        /// 审核按钮
        /// </summary>
        private void ButtonPostMethod()
        {
            // Posts the bill on the server; the Post case then reloads it so `_IsPosted` reflects
            // the result.
            Torvoza.Fgs.Agent.SPromoEx.Post(_BillID, this.MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("审核成功", "提示信息");
        }
        /// <summary>
        /// 复制按钮
        /// </summary>
        private void ButtonCopyMethod()
        {
            // Copying needs a selected bill. It is refused when the bill's Operator is filled and
            // differs from the current user; a blank Operator is allowed. When confirmed, the
            // current DataSet is saved with flag false and the returned number is offered for
            // display.
            if (_BillID == string.Empty)
            {
                Dorvitec.Common.Utility.ShowMessage("请选择需要复制的单据!", "提示");
            }
            else if (_DsMain != null && _DsMain.Tables[0].Rows.Count > 0 && (GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != this.MainConsole.globalDorvitec.UserID &&
                GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != ""))
            {
                Dorvitec.Common.Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
            }
            else if (DevExpress.XtraEditors.XtraMessageBox.Show("确认复制当前单据吗?", "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                string newNumber = SPromoEx.Save(this._DsMain, false, promoMainInfo1.SPromoID, this.MainConsole.globalDorvitec.UserID);
                if (DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("生成单据[{0}],是否定位该单？", newNumber),
                    "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this._BillID = newNumber;
                    // Shows the copy only if the user agrees; otherwise the original bill stays on
                    // screen.
                    this.DisplayData(newNumber);
                    ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
                }
            }
        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        private void ButtonCancelMethod()
        {
            // After cancelling on the server, writes an operation-log entry for this bill number.
            SPromoEx.Cancel(this._BillID, this.MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("取消成功", "提示信息");
            Torvoza.Eip.BusinessCommon.RecordOperateLogData(0, "RentaNor.dll", "买满立减(按件数)", "取消", this._BillID, "");
        }
        #endregion
        #region 工具条事件
        /// <summary>
        /// 点击工具条按钮事件
        /// </summary>
        /// <param name="button"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override bool ButtonsClick(ButtonDorvitec button, EventArgs e)
        {
            // Returns the flag to the toolbar; false means the action failed or the user declined
            // it. The base handler runs before this form's own switch.
            bool flag = true;
            base.ButtonsClick(button, e);
            switch (button.ButtonName)
            {
                #region 显示
                case "Display":
                    this._BillState = ObjectState.Normal;
                    // For Display, the event args carry the chosen bill number as their object.
                    this._BillID = (string)((ObjectEventArgs)e).ObjectDorvitec;
                    this.DisplayData(this._BillID);
                    ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.Bottom]).IsCancel = _IsCancel;
                    ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
                    this.SetControlStatus(false);
                    break;
                #endregion
                #region 添加
                case "Add":
                    this._BillState = ObjectState.Add;
                    ((ShopButtonTools)this[ToolsPosition.Bottom]).IsReset = false;
                    this.SetControlStatus(true);
                    this.ClearUI();
                    // A new bill number is reserved before anything is saved, and shown in the
                    // header at once.
                    this._BillID = Torvoza.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "");
                    this.promoMainInfo1.SPromoID = _BillID;
                    this.promoMainInfo1.SPromoExTypeID = Dorvitec.Common.Utility.GetSPromoExTypeByID(SPromoTypeID);
                    // A new bill starts with rights assumed; store rights are checked against the
                    // chosen stores at save time.
                    this.HaveCustomerRight = true;
                    break;
                #endregion
                #region 修改
                case "Modify":
                    this._BillState = ObjectState.Modify;
                    this.SetControlStatus(true);
                    ((ShopButtonTools)this[ToolsPosition.Bottom]).IsReset = false;
                    break;
                #endregion
                #region 删除
                case "Delete":
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // The rights check comes after the confirmation, so the user is asked
                        // first and refused afterwards.
                        if (!this.HaveCustomerRight)
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                            return false;
                        }
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).IsReset = true;
                        ((BillOperateEventArgs)e).BillID = _BillID;
                        this.ButtonDeleteMethod();
                        this.ClearUI();
                    }
                    else
                    {
                        return flag = false;
                    }
                    break;
                #endregion
                #region 审核
                case "Post":
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否审核", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!this.HaveCustomerRight)
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                            return false;
                        }
                        this.ButtonPostMethod();
                        this.txtIsPostedTag.Text = "审核";
                        this.txtIsPostedTag.ForeColor = Color.Red;
                        this.txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;
                        // The tag set just above is refreshed again by this reload from the
                        // server.
                        this.DisplayData(this._BillID);
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
                    }
                    else
                    {
                        return flag = false;
                    }
                    break;
                #endregion
                #region 保存
                case "Save":
                    // On failure the form stays in edit mode with the user's input kept, because
                    // `_BillState` and the control states are left unchanged.
                    flag = this.ButtionSaveMethod();
                    if (flag)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this._BillState = ObjectState.Normal;
                        this.SetControlStatus(false);
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
                    }
                    break;
                #endregion
                #region 撤销
                case "Reset":
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否撤消", "询问", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        this._BillState = ObjectState.Normal;
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).IsReset = true;
                        // Reloads the saved bill, which replaces `_DsMain` and so discards every
                        // edit made since Add or Modify.
                        DisplayData(promoMainInfo1.SPromoID);
                        this.SetControlStatus(false);
                    }
                    else
                    {
                        return false;
                    }
                    break;
                #endregion
                #region 打印
                case "Print":
                    break;
                #endregion
                #region 取消
                case "Cancel":
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否取消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!this.HaveCustomerRight)
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                            return false;
                        }
                        this.ButtonCancelMethod();
                            DisplayData(this._BillID);
                            ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = _IsPosted;
                            ((ShopButtonTools)this[ToolsPosition.Bottom]).IsCancel = _IsCancel;
                            ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
                            this.txtIsCancelTag.Text = "取消";
                            this.txtIsCancelTag.ForeColor = Color.Red;
                            this.txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
                        
                    }
                    else
                    {
                        return false;
                    }
                    break;
                #endregion
                #region 关闭窗口
                case "Close":
                    this.MainConsole.Close();
                    break;
                #endregion
                #region 复制
                case "Copy":
                    this.ButtonCopyMethod();
                    break;
                #endregion
                default: break;
            }
            return flag;
        }
        #endregion
        #region 特殊按键操作
        /// <summary>
        /// 处理向下键进入添加状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            // Leaves keys from the console unhandled so that they reach the focused control, such
            // as the tier grid.
            e.Handled = false;
        }
        /// <summary>
        /// Down on the last row, or in an empty grid, adds a tier row while the grid is editable.
        /// Delete removes the focused row after a confirmation. Both are ignored while the grid is
        /// read-only.
        /// </summary>
        private void gvPromo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                // With 3 rows the last handle is 2, so Down on row 2 adds a row. PostEditor first
                // commits the cell being edited so its value is not lost.
                if (this.gvPromo.OptionsBehavior.Editable && (this.gvPromo.FocusedRowHandle == this.gvPromo.RowCount - 1 || this.gvPromo.RowCount == 0))
                {
                    this.gvPromo.PostEditor();
                    this.gvPromo.AddNewRow();
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                if (this.gvPromo.RowCount == 0)
                {
                    return;
                }
                if (!this.gvPromo.OptionsBehavior.Editable) 
                {
                    return;
                }
                if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    this.gvPromo.DeleteRow(this.gvPromo.FocusedRowHandle);
                }
            }
        }

        #endregion
        #region gridview处理Delete状态
        /// <summary>
        /// 添加新行初始话数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void gvPromo_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // New tier rows start at zero so that checkPromoMathod rejects them until both the
            // count and the amount are filled.
            this.gvPromo.SetRowCellValue(e.RowHandle, "ConditionQuantity", 0);
            this.gvPromo.SetRowCellValue(e.RowHandle, "SPromoAmount", 0);
        }
        #endregion
        /// <summary>
        /// 促销方式验证数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvPromo_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Skips the duplicate test for values the editor has already rejected.
            if (!e.Valid)
            {
                return;
            }
            string dataValue = Convert.ToString(e.Value);
            // Marks the edit invalid when IsExistsSameRecord reports the value already present in
            // column ConditionAmount, and shows the message in the editor.
            bool isExistsSame = Dorvitec.Common.Utility.IsExistsSameRecord(this.dgPromo, this.gvPromo, "ConditionAmount", dataValue);
            if (isExistsSame)
            {
                e.Valid = false;
                e.ErrorText = "促销金额不能重复,请检查！";
            }
        }

        private void btnRepeat_Click(object sender, EventArgs e)
        {
            // Hands the dialog the same SPromoExOverlap table that dgRepeat is bound to.
            FormGetOverlap repeat = new FormGetOverlap(promoMainInfo1.SPromoID, this._DsMain.Tables["SPromoExOverlap"]);
            repeat.ShowDialog();
        }

        private void chkBirthMonth_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking one birthday option unticks the other. Unticking does nothing, so both can
            // end up unticked.
            if (this.chkBirthMonth.Checked)
            {
                this.chkBirthday.Checked = false;
            }
        }

        private void chkBirthday_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBirthday.Checked)
            {
                this.chkBirthMonth.Checked = false;
            }
        }
        /// <summary>
        /// 选择促销方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void tabControlDorvitec1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {

            // Blocks switching to the promotion-method tab when the user lacks rights to the
            // stores of the loaded bill.
            if (e.Page.Equals(this.tabPromo))
            {
                if (!this.HaveCustomerRight)
                {
                    Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许查看!", "提示");
                    e.Cancel = true;
                    return;
                }
            }
        }
        #region 拖动改变高度
        /// <summary>
        /// Drag state for resizing the tab control from its top: IsRestSize is set while the left
        /// button is held, and y is the press point within the control.
        /// </summary>
        bool IsRestSize = false;
        int y = 0;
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
                // Accepts a move only if the new height stays above 25 and the new top stays below
                // 50. With height 160, top 340, press y=10 and cursor at -20, the height becomes
                // 190 and the top 310, so the bottom edge stays at 500.
                if ((25 < this.tabControlDorvitec1.Height + y -e.Y) && (this.tabControlDorvitec1.Location.Y + e.Y - y > 50))
                {
                    this.tabControlDorvitec1.Height += (y - e.Y);
                    this.tabControlDorvitec1.Location.Offset(0, (e.Y - y));
                    this.tabControlDorvitec1.Location = new Point(0, this.tabControlDorvitec1.Location.Y + e.Y - y);
                }
                // The anchor stays at the press point, because the control moves with the cursor
                // and the cursor stays at that point relative to the control.
            }
        }

        private void tabControlDorvitec1_MouseUp(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                // Releasing the left button ends the drag; further moves do nothing until the next
                // press.
                IsRestSize = false;
            }

        }
        #endregion 
    }
}
