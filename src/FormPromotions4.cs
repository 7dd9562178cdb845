/*
 * Loads one promotion bill of type 4 from the SPromoEx agent into the DataSet _DsMain, shows its
 * header and options in the child editor controls, and binds its child tables to those controls
 * and grids. On save, CheckSaveData validates the form, SetBillData writes the header row and a
 * name/value option table back into the same DataSet, and the whole set goes to the agent.
 * ButtonsClick steps the form through its states from the toolbar: Add and Modify unlock the
 * editors, while Display, Save and Reset lock them again; Post, Cancel, Delete and Copy call the
 * agent and then refresh. _BillID, _BillState, _DsMain and HaveCustomerRight are shared across
 * these methods, and DisplayData must have run before any validation or save, because those read
 * the tables of _DsMain. The tab control can also be dragged up or down to resize it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Regent.Windows;
using Generic = Regent.Generic;
using Pos = Regent.Pos;

namespace RentaNor
{
    /// <summary>
    /// 促销方式4 买满立减（按货品）
    /// 
    /// 包含叠加、生日促销、电子券等选项
    /// </summary>
    public partial class FormPromotions4 : AreaWorkBase
    {
        /// <summary>
        /// 主窗体对象
        /// </summary>
        public static AreaWorkBase MyAreaWorkBase = null;

        /// <summary>
        /// Module key passed to both toolbars built in LoadThisWorkToFrame.
        /// </summary>
        private const string ModuleID = "SpromoReduceAfterBuyForGoods";

        /// <summary>
        /// Name of the table in _DsMain that holds the threshold and reduction rows: DisplayData
        /// binds it to dgPromo and ClearUI empties it.
        /// </summary>
        private const string SPromoExSpType = "SPromoExSpType4";

        /// <summary>
        /// Promotion type code. It is written to SPromoTypeID in the header row, used as the
        /// FindPromo filter type, and resolved to a display type on Add.
        /// </summary>
        private const string SPromoTypeID = "4";

        /// <summary>
        /// ID of the bill on screen. Display, Add, Save, Copy and the handleBill path set it.
        /// Delete, Post and Cancel act on it, and SetBillData stamps it on every option row. An
        /// empty value makes ButtonCopyMethod refuse to run.
        /// </summary>
        private string _BillID = "";

        /// <summary>
        /// Web服务对象
        /// </summary>
        private Regent.Generic.WebServiceRegentGeneric wsRegentGeneric = new Regent.Generic.WebServiceRegentGeneric();

        /// <summary>
        /// 审核
        /// </summary>
        private bool _IsPosted = false;

        /// <summary>
        /// 作废
        /// </summary>
        private bool _IsCancel = false;

        private DataSet _MasterData = new DataSet();

        /// <summary>
        /// 店铺
        /// </summary>
        private Regent.Generic.WsRegentGeneric.Customer[] _Customers;

        /// <summary>
        /// 查询工具
        /// </summary>
        private LookupGridTools _FindTools;

        /// <summary>
        /// 是否具有查询权限
        /// </summary>
        private bool HaveCustomerRight = true;

        /// <summary>
        /// Replaced on every DisplayData call with a fresh set from SelectByID. Tables[0] is the
        /// header, and the other tables are looked up by name. Because the controls are rebound in
        /// the same call, they always point at the current set.
        /// </summary>
        private DataSet _DsMain;

        /// <summary>
        /// 班组长快捷菜单功能时传入的单据ID
        /// </summary>
        private string _handleBill = "";

        /// <summary>
        /// Stores handleBill before anything else so that FormPromotions4_Load can open that bill.
        /// LoadThisWorkToFrame must run before SetControlStatus, because SetControlStatus sets
        /// _FindTools.Enabled and _FindTools is created in LoadThisWorkToFrame.
        /// </summary>
        public FormPromotions4(FormConsoleBase parentForm, string handleBill)
        {
            _handleBill = handleBill;
            InitializeComponent();
            this.MainConsole = parentForm;
            LoadThisWorkToFrame();
            SetControlStatus(false);
        }

        /// <summary>
        /// Leaves _handleBill empty, so the form opens blank and read-only.
        /// </summary>
        public FormPromotions4(FormConsoleBase parentForm)
        {
            InitializeComponent();
            this.MainConsole = parentForm;
            //通道预处理
            LoadThisWorkToFrame();

            //设置控件只读状态
            SetControlStatus(false);
        }

        /// <summary>
        /// Builds the two toolbars: a lookup grid at the top and shop buttons at the right. Export,
        /// import, print and barcode are hidden, copy is shown, and cancel appears only when the
        /// user holds the SpromoExUndoAction right. Any exception is shown in a message box instead
        /// of being thrown, so the constructor carries on to SetControlStatus.
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            DevExpress.Utils.WaitDialogForm dlgShowWait = null;
            try
            {
                Language = MainConsole.globalRegent.LanguageID;
                ClearWorkTools();

                _FindTools = new LookupGridTools(this, ModuleID);
                _FindTools.WorkType = Generic.ShopWorkType.PromoRecord;
                this[Generic.ToolsPosition.Top] = _FindTools;
                // Every row focus change in the lookup grid opens the search dialog below.
                _FindTools.FocusedRowChanged += new EventHandler<Regent.Generic.ObjectEventArgs>(LookupGridTools_FocusedRowChanged);
                this[Generic.ToolsPosition.Right] = new Regent.Pos.ShopButtonTools(this, ModuleID);
                Pos.ShopButtonTools shopButtonTools = (Regent.Pos.ShopButtonTools)this[Generic.ToolsPosition.Right];
                shopButtonTools.ShowExportButton = false;
                shopButtonTools.ShowImportButton = false;
                shopButtonTools.ShowPrintButton = false;
                shopButtonTools.ShowBarcodeButton = false;
                shopButtonTools.ShowCancelButton = Generic.GlobalRegent.GlobalRegentObject.RightListObject.IsHaveModuleRight("SpromoExUndoAction");
                shopButtonTools.ShowCopyButton = true;
                LoadWorkTools();
            }
            catch (Exception ex)
            {
                Regent.Common.ExceptionManager.ShowMessage(ex.Message, this.Text, ex.ToString());
            }
            finally
            {
                if (dlgShowWait != null)
                    dlgShowWait.Close();
                dlgShowWait = null;
            }
        }

        /// <summary>
        /// Opens FindPromo filtered to this promotion type. On OK it runs the filter through the
        /// agent and refills the lookup grid, mapping SPromoID to the Bill column and turning the
        /// three date columns into year-month-day text without the time. If the dialog is closed
        /// any other way, the list stays as it was.
        /// </summary>
        private void LookupGridTools_FocusedRowChanged(object sender, Generic.ObjectEventArgs e)
        {
            FindPromo findPromo = new FindPromo(MainConsole.globalRegent);
            findPromo.Type = SPromoTypeID;//促销方式4
            if (findPromo.ShowDialog() == DialogResult.OK)
            {
                DataTable dtFindPromo = Torvoza.Fgs.Agent.SPromoEx.Find(findPromo.FilterTable);
                DataTable dtPromo = _FindTools.DataSource;
                // Empties the existing table instead of building a new one, so the lookup keeps
                // its column layout. A search with no matches leaves the list empty.
                dtPromo.Rows.Clear();
                foreach (DataRow dr in dtFindPromo.Rows)
                {
                    DataRow newRow = dtPromo.NewRow();
                    newRow["Bill"] = dr["SPromoID"];
                    newRow["Posted"] = dr["Posted"];
                    newRow["Date"] = Convert.ToDateTime(dr["SPromo_Date"]).ToString("yyyy-MM-dd");
                    newRow["Remark"] = dr["Remark"];
                    newRow["Description"] = dr["Description"];
                    newRow["SPromoTypeName"] = dr["SPromoTypeName"];
                    newRow["Cancel"] = dr["Cancel"];
                    newRow["TakeEffectDate"] = Convert.ToDateTime(dr["TakeEffectDate"]).ToString("yyyy-MM-dd");
                    newRow["LapseDate"] = Convert.ToDateTime(dr["LapseDate"]).ToString("yyyy-MM-dd");
                    dtPromo.Rows.Add(newRow);
                }
                _FindTools.DataSource = dtPromo;
            }
        }

        /// <summary>
        /// DisplayData("") runs first to get a _DsMain with the full table layout and no header
        /// row. GridSetting can only rename columns once dgPromo and dgRepeat are bound, so it must
        /// come after that call. ClearUI and SetControlStatus(false) then leave a blank read-only
        /// form.
        /// </summary>
        private void FormPromotions4_Load(object sender, EventArgs e)
        {
            DisplayData("");
            GridSetting();
            ClearUI();
            SetControlStatus(false);

            //判断是否由班组长快捷菜单功能进入的
            if (_handleBill != "")
            {
                // _BillID is set before the load so that later Post, Delete or Cancel commands act
                // on the handed-in bill.
                _BillID = _handleBill;
                DisplayData(_handleBill);
                //工具条初始化
                ((Regent.Pos.ShopButtonTools)this[Generic.ToolsPosition.Right]).IsPosted = _IsPosted;
                ((Regent.Pos.ShopButtonTools)this[Generic.ToolsPosition.Right]).SetButtons("NormalState");
            }
        }

        /// <summary>
        /// Returns every editor to its new-bill default: both price combos to their first item, the
        /// bill count to 1, and the status tags to blue "not posted" and "not cancelled". The
        /// overlap and threshold tables are emptied in place, so their grid bindings stay valid.
        /// That step is skipped while _DsMain is still null. _BillID and _BillState are left alone.
        /// </summary>
        private void ClearUI()
        {
            promoOptions1.Reset();
            promoMainInfo1.Reset();
            promoCustomerCondition1.Reset();
            promoGoodsCondition1.Reset();
            promoGoodsCondition2.Reset();
            showDataControl1.Reset();
            promoVIPCondition1.Reset();
            chkManualOption.Checked = false;
            chkOverlayAll.Checked = false;
            chkInputTokenCoil.Checked = false;
            chkSuperposeDiscountTicket.Checked = false;
            if (this._DsMain != null)
            {
                this._DsMain.Tables["SPromoExOverlap"].Rows.Clear();
                this._DsMain.Tables[SPromoExSpType].Rows.Clear();
            }
            _IsPosted = false;
            _IsCancel = false;
            cboxPrictType.SelectedIndex = 0;
            cboxPrictWay.SelectedIndex = 0;
            txtIsPostedTag.Text = "未审核";
            txtIsPostedTag.ForeColor = System.Drawing.Color.Blue;
            txtIsPostedTag.Properties.Appearance.BorderColor = System.Drawing.Color.Blue;
            txtIsCancelTag.Text = "未取消";
            txtIsCancelTag.ForeColor = System.Drawing.Color.Blue;
            txtIsCancelTag.Properties.Appearance.BorderColor = System.Drawing.Color.Blue;
            chkBirthMonth.Checked = false;
            chkBirthday.Checked = false;
            spinBillCount.Value = 1;
        }

        /// <summary>
        /// Switches all editors between editable and read-only together. The lookup toolbar always
        /// gets the opposite value, so browsing other bills is blocked while a bill is being
        /// edited. btnRepeat ignores the argument and follows _BillState instead, so callers must
        /// set the state before calling this.
        /// </summary>
        private void SetControlStatus(bool enabled)
        {
            promoOptions1.Enabled = enabled;
            promoMainInfo1.Enabled = enabled;
            promoCustomerCondition1.SetControlStatus(enabled);
            promoGoodsCondition1.SetControlStatus(enabled);
            promoGoodsCondition2.SetControlStatus(enabled);
            gvPromo.OptionsBehavior.Editable = enabled;
            chkReturnTicketType.Enabled = enabled;
            chkInputTokenCoil.Enabled = enabled;
            chkLoopCalculate.Enabled = enabled;
            promoVIPCondition1.SetControlStatus(enabled);
            chkManualOption.Enabled = enabled;
            // The overlap picker is enabled only in Edit state. A new bill that has not been
            // saved, or one in Display state, cannot open it.
            if (_BillState == Generic.WsRegentModule.ObjectState.Edit)
            {
                btnRepeat.Enabled = true;
            }
            else
            {
                btnRepeat.Enabled = false;
            }
            _FindTools.Enabled = !enabled;
            chkBirthday.Enabled = enabled;
            chkBirthMonth.Enabled = enabled;
            spinBillCount.Enabled = enabled;
            cboxPrictType.Enabled = enabled;
            cboxPrictWay.Enabled = enabled;
            chkOverlayAll.Enabled = enabled;
            chkSuperposeDiscountTicket.Enabled = enabled;
        }

        /// <summary>
        /// Validates the form, copies it into _DsMain and checks store rights before saving. The
        /// agent returns the stored bill ID, which goes to both _BillID and the header editor, and
        /// DisplayData then reloads the bill from the server. It returns false, and saves nothing,
        /// when any check fails.
        /// </summary>
        private bool ButtionSaveMethod()
        {
            if (!CheckSaveData())
                return false;

            SetBillData(_DsMain);

            //判断店铺权限
            DataTable tblCustomers = _DsMain.Tables["SPromoExCustomer"].Copy();
            DataSet dsCustomers = new DataSet();
            dsCustomers.Tables.Add(tblCustomers);
            if (!Torvoza.Fgs.Agent.SPromoEx.CheckCustomerRight(MainConsole.globalRegent.UserID, dsCustomers))
            {
                Regent.Common.Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
                return false;
            }

            // Only Edit state saves as a modification. New state saves a new bill under the number
            // reserved when Add was pressed.
            bool isModify = false;
            if (_BillState == Generic.WsRegentModule.ObjectState.Edit)
                isModify = true;
            _BillID = Torvoza.Fgs.Agent.SPromoEx.Save(_DsMain, isModify, promoMainInfo1.SPromoID, MainConsole.globalRegent.UserID);
            promoMainInfo1.SPromoID = _BillID;
            DisplayData(_BillID);
            return true;
        }

        /// <summary>
        /// 检查保存数据
        /// </summary>
        /// <returns></returns>
        private bool CheckSaveData()
        {
            // 生效单特殊检查
            if (promoMainInfo1.SpDateType == 2)
            {
                // On type 2 dates the year, month and day lists must each have at least one row.
                // They are checked in that order, and the first empty list stops the save.
                if (!Generic.GenericObject.IsHasRow(promoMainInfo1.YearDataSource))
                {
                    Regent.Common.Utility.ShowMessage("请选择促销年份", "数据检查");
                    return false;
                }

                if (!Generic.GenericObject.IsHasRow(promoMainInfo1.MonthDataSource))
                {
                    Regent.Common.Utility.ShowMessage("请选择促销月份", "数据检查");
                    return false;
                }

                if (!Generic.GenericObject.IsHasRow(promoMainInfo1.DayDataSource))
                {
                    Regent.Common.Utility.ShowMessage("请选择促销日期", "数据检查");
                    return false;
                }
            }

            // 数据检查
            if (promoMainInfo1.TakeEffectDate > promoMainInfo1.LapseDate)
            {
                Regent.Common.Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }

            // The discount must lie in (0, 1]. For example, 0.8 and 1 pass, while 0 and 1.2 fail.
            if (promoMainInfo1.BalanceDiscount > 1 || promoMainInfo1.BalanceDiscount <= 0)
            {
                Regent.Common.Utility.ShowMessage("商场额计算折扣要大于0并且不能大于1", "数据检查");
                return false;
            }

            if (promoMainInfo1.Priority == "")
            {
                Regent.Common.Utility.ShowMessage("优先级必须设置", "数据检查");
                return false;
            }
            // Tab index 3 is the "4. promotion method" page. Page indexes follow the order of the
            // pages in the tab control: 0 channel, 1 goods condition, 2 goods content, 3 promotion
            // method, 4 members, 5 overlay.
            if (!checkPromoMathod())
            {
                Regent.Common.Utility.ShowMessage("请设置促销方式的促销金额和扣减金额", "数据检查");
                tabControlRegent1.SelectedTabPageIndex = 3;
                return false;
            }

            // An empty store list can be accepted as "all stores" only outside agent mode. In
            // agent mode a store must be picked.
            if (!checkCustomer())
            {
                if (!Generic.GlobalRegent.IsAgentMode)
                {
                    if (Regent.Common.Utility.ShowMessage("没有选择促销店铺，是否按所有店铺进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        tabControlRegent1.SelectedTabPageIndex = 0;
                        return false;
                    }
                }
                else
                { 
                    //加盟商方式保存时需要选择促销店铺
                    Regent.Common.Utility.ShowMessage("请选择促销店铺", "");
                    tabControlRegent1.SelectedTabPageIndex = 0;
                    return false;
                }
            }

            // For goods condition, goods content and members, an empty list is turned into a
            // question. Answering Yes keeps the list empty and lets the save go on for all items,
            // while No jumps to the page concerned.
            if (!checkGoodsCondition())
            {
                if (Regent.Common.Utility.ShowMessage("没有选择促销货品条件，是否按所有货品进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlRegent1.SelectedTabPageIndex = 1;
                    return false;
                }
            }
            if (!checkGoodsContent())
            {
                if (Regent.Common.Utility.ShowMessage("没有选择促销货品内容，是否按所有货品内容促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlRegent1.SelectedTabPageIndex = 2;
                    return false;
                }
            }
            if (!checkVip())
            {
                if (Regent.Common.Utility.ShowMessage("没有选择VIP，是否按所有VIP促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlRegent1.SelectedTabPageIndex = 4;
                    return false;
                }
            }

            // The e-coupon option requires "VIP only" and the return-ticket mode. The checks run
            // in that order, so only the first missing one is reported.
            if (chkInputTokenCoil.Checked)
            {
                if (!promoOptions1.OnlyVip)
                {
                    Regent.Common.Utility.ShowMessage("选择了电子券则必须勾选只能VIP参与", "数据检查");
                    return false;
                }
                else if (!chkReturnTicketType.Checked)
                {
                    Regent.Common.Utility.ShowMessage("选择了电子券则必须勾选返券方式", "数据检查");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 促销方式界面数据检测
        /// </summary>
        /// <returns></returns>
        private bool checkPromoMathod()
        {
            // The threshold table must have rows, and every row that is not deleted needs a
            // nonzero ConditionAmount and a nonzero SPromoAmount. For example, rows (100, 10) and
            // (200, 0) fail because of the second row.
            DataTable dt = (DataTable)dgPromo.DataSource;
            if (!Generic.GenericObject.IsHasRow(dt))
            {
                return false;
            }
            //验证
            decimal amount = 0;
            decimal empty = 0;
            foreach (DataRow dr in dt.Rows)
            {

                // Reading fields from a row in Deleted state throws, so rows removed from the grid
                // are skipped.
                if (dr.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                amount = Generic.GenericObject.ConvertToDecimal(dr["ConditionAmount"]);
                empty = Generic.GenericObject.ConvertToDecimal(dr["SPromoAmount"]);
                if (amount == 0 || empty == 0)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 促销会员VIP检查
        /// </summary>
        /// <returns></returns>
        private bool checkVip()
        {
            // Reports whether the member table has any row. False here means no member limit was
            // chosen, and CheckSaveData asks the user about it instead of failing.
            DataTable dt = _DsMain.Tables["SPromoExVip"];
            if (!Generic.GenericObject.IsHasRow(dt))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 店铺
        /// </summary>
        /// <returns></returns>
        private bool checkCustomer()
        {
            // Same row test on the store table. Its result also decides the agent-mode rule in
            // CheckSaveData.
            DataTable dt = _DsMain.Tables["SPromoExCustomer"];
            if (!Generic.GenericObject.IsHasRow(dt))
            {
                return false;
            }
            return true;
        }

        private bool checkGoodsCondition()
        {
            // Same row test on the goods-condition table, backing the "all goods" question.
            DataTable dt = _DsMain.Tables["SPromoExGoodsCondition"];
            if (!Generic.GenericObject.IsHasRow(dt))
            {
                return false;
            }
            return true;
        }

        private bool checkGoodsContent()
        {
            // Same row test on the goods-content table, backing the "all goods content" question.
            DataTable dt = _DsMain.Tables["SPromoExGoodsContent"];
            if (!Generic.GenericObject.IsHasRow(dt))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds only the header and option tables from the editors. The store, goods, member,
        /// threshold and overlap tables are sent exactly as they stand in _DsMain. The option table
        /// gets 18 name/value rows: 11 flags, PriceType, PriceWay, three integers, BirthdayType and
        /// BillCount.
        /// </summary>
        private void SetBillData(DataSet ds)
        {
            #region SPromoEx

            // The header is cleared and refilled, so it always holds exactly one row built from
            // the form.
            ds.Tables["SPromoEx"].Rows.Clear();
            DataRow row = ds.Tables["SPromoEx"].NewRow();
            ds.Tables["SPromoEx"].Rows.Add(row);

            row["SPromoID"] = promoMainInfo1.SPromoID;
            row["Description"] = promoMainInfo1.Description;
            row["Manual_ID"] = promoMainInfo1.Manual_ID;
            row["Remark"] = promoMainInfo1.Remark;
            row["SPromo_Date"] = promoMainInfo1.SPromo_Date;                //单据日期
            row["TakeEffectDate"] = promoMainInfo1.TakeEffectDate;
            row["LapseDate"] = promoMainInfo1.LapseDate;
            row["SPromoTypeID"] = SPromoTypeID;
            row["BalanceDiscount"] = promoMainInfo1.BalanceDiscount;
            row["ChannelID"] = Generic.GlobalRegent.ChannelID;
            row["Priority"] = promoMainInfo1.Priority;
            row["Exclusive"] = promoMainInfo1.Exclusive;

            #endregion
            #region SPromoExProp

            // Options are stored as one row per name, not as columns. Every name written here must
            // match the name DisplayData reads back.
            ds.Tables["SPromoExProp"].Rows.Clear();
            // 促销选项
            bool[] values = new bool[] { promoOptions1.CantExchange,promoOptions1.CantUseValueCard,promoOptions1.OnlyVip,
                promoOptions1.VipNotDiscount,promoOptions1.VipNotIntegral,chkLoopCalculate.Checked,chkReturnTicketType.Checked,chkManualOption.Checked,chkOverlayAll.Checked,chkSuperposeDiscountTicket.Checked,chkInputTokenCoil.Checked };
            // Parallel to values: names[i] labels values[i], so index 5 pairs chkLoopCalculate
            // with "LoopCalculate" and index 7 pairs chkManualOption with "IsManual". Both arrays
            // must keep the same length and order.
            string[] names = new string[] { "CantExchange","CantUseValueCard","OnlyVip",
                "VipNotDiscount","VipNotIntegral","LoopCalculate","ReturnTicketType","IsManual","OverlayAll","SuperposeDiscountTicket","InputTokenCoil" };
            for (int i = 0; i < values.Length; i++)
            {
                DataRow rowProp = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(rowProp);

                rowProp["SPromoID"] = _BillID;
                rowProp["Name"] = names[i];
                // Flags are stored as the text "1" or "0".
                rowProp["Value"] = values[i] ? "1" : "0";
            }

            DataRow rowPriceType = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(rowPriceType);

            rowPriceType["SPromoID"] = _BillID;
            rowPriceType["Name"] = "PriceType";
            // The selected index is stored, so the order of the combo items fixes the stored code:
            // 0 is the first item and 1 the second.
            rowPriceType["Value"] = cboxPrictType.SelectedIndex;

            DataRow rowPriceWay = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(rowPriceWay);

            rowPriceWay["SPromoID"] = _BillID;
            rowPriceWay["Name"] = "PriceWay";
            rowPriceWay["Value"] = cboxPrictWay.SelectedIndex;

            // 其它信息
            int[] numbers = new int[] { promoMainInfo1.SpDateType, promoGoodsCondition1.GroupType, promoGoodsCondition2.GroupType };
            // The names array is reused for the three integer options, paired by index with
            // numbers.
            names = new string[] { "SpDateType", "GoodsConditionGroupType", "GoodsContentGroupType" };
            for (int i = 0; i < numbers.Length; i++)
            {
                DataRow rowProp = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(rowProp);

                rowProp["SPromoID"] = _BillID;
                rowProp["Name"] = names[i];
                rowProp["Value"] = numbers[i];
            }

            //生日促销
            DataRow rowBirthType = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(rowBirthType);
            rowBirthType["SPromoID"] = _BillID;
            rowBirthType["Name"] = "BirthdayType";
            // If both birthday boxes are checked, "day" wins. If neither is checked, an empty
            // string is stored. DisplayData reads back the same three cases.
            string sz = "";
            if (this.chkBirthday.Checked)
            {
                sz = "day";
            }
            else if (this.chkBirthMonth.Checked)
            {
                sz = "month";
            }
            rowBirthType["Value"] = sz;

            //促销单据允许打印张数
            DataRow rowBillCount = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(rowBillCount);
            rowBillCount["SPromoID"] = _BillID;
            rowBillCount["Name"] = "BillCount";
            // Stores the spin value as it stands. DisplayData reads it back as an int.
            rowBillCount["Value"] = this.spinBillCount.Value;
            #endregion
        }

        /// <summary>
        /// Loads bill id (or the empty layout for "") and refreshes the whole form from it. The
        /// header fields are filled from row 0 of Tables[0] when that row exists; otherwise the
        /// form is cleared. Options, child tables and status tags are refreshed in both cases, and
        /// the store right is checked again for this id.
        /// </summary>
        private void DisplayData(string id)
        {
            _DsMain = Torvoza.Fgs.Agent.SPromoEx.SelectByID(id);
            // Moves back to the first page. Reaching the promotion-method page again then passes
            // through the store-right check for the newly loaded bill.
            if (this.tabControlRegent1.SelectedTabPageIndex != 0)
            {
                tabControlRegent1.SelectedTabPageIndex = 0;
            }
            // This flag gates Delete, Post, Cancel and opening the promotion-method page.
            HaveCustomerRight = Torvoza.Fgs.Agent.SPromoEx.CheckCustomerRight(MainConsole.globalRegent.UserID, id);

            if (_DsMain.Tables[0].Rows.Count > 0)
            {
                DataRow row = _DsMain.Tables[0].Rows[0];

                // 促销方式ID
                string spromoTypeID = Generic.GenericObject.ConvertToString(row["SPromoTypeID"]);
                promoMainInfo1.SPromoExTypeID = Regent.Common.Utility.GetSPromoExTypeByID(spromoTypeID);

                promoMainInfo1.SPromoID = Generic.GenericObject.ConvertToString(row["SPromoID"]);
                // 描述
                promoMainInfo1.Description = Generic.GenericObject.ConvertToString(row["Description"]);
                promoMainInfo1.Manual_ID = Generic.GenericObject.ConvertToString(row["Manual_ID"]);
                promoMainInfo1.Remark = Generic.GenericObject.ConvertToString(row["Remark"]);
                promoMainInfo1.SPromo_Date = Convert.ToDateTime(row["SPromo_Date"]); // 单据日期
                promoMainInfo1.TakeEffectDate = Convert.ToDateTime(row["TakeEffectDate"]);
                promoMainInfo1.LapseDate = Convert.ToDateTime(row["LapseDate"]);
                promoMainInfo1.BalanceDiscount = Generic.GenericObject.ConvertToDecimal(row["BalanceDiscount"]);   //计算折扣
                promoMainInfo1.Exclusive = Generic.GenericObject.ConvertToBoolean(row["Exclusive"]);            //是否排外
                promoMainInfo1.Priority = Generic.GenericObject.ConvertToString(row["Priority"]);              //优先级别

                // Both flags feed the status tags below and the toolbar set-up done by the
                // callers.
                _IsPosted = Generic.GenericObject.ConvertToBoolean(row["Posted"]);
                _IsCancel = Generic.GenericObject.ConvertToBoolean(row["Cancel"]);
                Utility.ShowOperator(showDataControl1, row);
            }
            else
            {
                // With no header row, ClearUI resets the editors and sets both flags to false.
                ClearUI();
            }
            // 本功能编号
            promoMainInfo1.SPromoExTypeID = MainConsole.Text;

            promoMainInfo1.YearDataSource = _DsMain.Tables["SPromoExYear"];
            promoMainInfo1.MonthDataSource = _DsMain.Tables["SPromoExMonth"];
            promoMainInfo1.DayDataSource = _DsMain.Tables["SPromoExDay"];
            promoMainInfo1.WeekDataSource = _DsMain.Tables["SPromoExWeek"];
            promoMainInfo1.TimeDataSource = _DsMain.Tables["SPromoExTime"];

            promoMainInfo1.SpDateType = Generic.GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SpDateType"));

            // 促销选项
            promoOptions1.CantExchange = Generic.GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantExchange"));
            promoOptions1.CantUseValueCard = Generic.GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantUseValueCard"));
            promoOptions1.OnlyVip = Generic.GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OnlyVip"));
            promoOptions1.VipNotDiscount = Generic.GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotDiscount"));
            promoOptions1.VipNotIntegral = Generic.GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotIntegral"));
            chkLoopCalculate.Checked = Generic.GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "LoopCalculate"));
            chkReturnTicketType.Checked = Generic.GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "ReturnTicketType"));
            chkInputTokenCoil.Checked = Generic.GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "InputTokenCoil"));
            // Read as text and compared with "day" and "month". Any other value, including empty,
            // unchecks both boxes.
            string birthType = Utility.GetPromoOptionEx(_DsMain.Tables["SPromoExProp"], "BirthdayType");
            this.chkManualOption.Checked = Generic.GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "IsManual"));
            this.chkOverlayAll.Checked = Generic.GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OverlayAll"));
            this.chkSuperposeDiscountTicket.Checked = Generic.GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SuperposeDiscountTicket"));
            // Both boxes are always set together here, so only one of them can end up checked.
            if (birthType == "day")
            {
                this.chkBirthday.Checked = true;
                this.chkBirthMonth.Checked = false;
            }
            else if (birthType == "month")
            {
                this.chkBirthday.Checked = false;
                this.chkBirthMonth.Checked = true;
            }
            else
            {
                this.chkBirthday.Checked = false;
                this.chkBirthMonth.Checked = false;
            }
            this.spinBillCount.Value = Generic.GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "BillCount"));
            // A stored code becomes the combo index directly, the reverse of the mapping in
            // SetBillData.
            cboxPrictType.SelectedIndex = Generic.GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "PriceType"));
            cboxPrictWay.SelectedIndex = Generic.GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "PriceWay"));

            promoCustomerCondition1.DataSource = _DsMain.Tables["SPromoExCustomer"];

            promoGoodsCondition1.DataSource = _DsMain.Tables["SPromoExGoodsCondition"];
            promoGoodsCondition1.GroupType = Generic.GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsConditionGroupType"));

            promoGoodsCondition2.DataSource = _DsMain.Tables["SPromoExGoodsContent"];
            promoGoodsCondition2.GroupType = Generic.GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsContentGroupType"));

            // Bound directly to the DataTable, so rows added, edited or deleted in gvPromo land in
            // _DsMain for the save.
            dgPromo.DataSource = _DsMain.Tables[SPromoExSpType];
            promoVIPCondition1.DataSource = _DsMain.Tables["SPromoExVip"];

            // The tags follow the flags from the server: red text and border mean posted or
            // cancelled, blue means not.
            if (_IsPosted)
            {
                txtIsPostedTag.Text = "审核";
                txtIsPostedTag.ForeColor = System.Drawing.Color.Red;
                txtIsPostedTag.Properties.Appearance.BorderColor = System.Drawing.Color.Red;
            }
            else
            {
                txtIsPostedTag.Text = "未审核";
                txtIsPostedTag.ForeColor = System.Drawing.Color.Blue;
                txtIsPostedTag.Properties.Appearance.BorderColor = System.Drawing.Color.Blue;
            }
            if (_IsCancel)
            {
                txtIsCancelTag.Text = "取消";
                txtIsCancelTag.ForeColor = System.Drawing.Color.Red;
                txtIsCancelTag.Properties.Appearance.BorderColor = System.Drawing.Color.Red;
            }
            else
            {
                txtIsCancelTag.Text = "未取消";
                txtIsCancelTag.ForeColor = System.Drawing.Color.Blue;
                txtIsCancelTag.Properties.Appearance.BorderColor = System.Drawing.Color.Blue;
            }

            //加载叠加信息
            dgRepeat.DataSource = _DsMain.Tables["SPromoExOverlap"];
        }

        /// <summary>
        /// 修改列名 设置样式
        /// </summary>
        private void GridSetting()
        {
            // Columns exist only after a grid is bound, which is why these steps are guarded. This
            // runs once from Load, so the captions come from the table layout of the empty set.
            if (dgPromo.DataSource != null)
            {
                gvPromo.Columns["SPromoID"].Visible = false;
                // Surcharge is hidden from the user but still set to 0 in gvPromo_InitNewRow.
                gvPromo.Columns["Surcharge"].Visible = false;
                gvPromo.Columns["ConditionAmount"].Caption = "促销金额";
                gvPromo.Columns["SPromoAmount"].Caption = "抵减金额";
            }
            // Turns off sorting on column headers, so rows keep the order they were entered in.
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

        /// <summary>
        /// No try/catch here: if the agent throws, the success message is not shown and the
        /// exception goes to ButtonsClick.
        /// </summary>
        private void ButtonDeleteMethod()
        {
            Torvoza.Fgs.Agent.SPromoEx.DeleteByID(_BillID, MainConsole.globalRegent.UserID);
            Regent.Common.Utility.ShowMessage("删除成功", "提示信息");
        }

        private void ButtonPostMethod()
        {
            // Posts by _BillID and the current user. The caller reloads the bill afterwards to
            // pick up the new state.
            Torvoza.Fgs.Agent.SPromoEx.Post(_BillID, MainConsole.globalRegent.UserID);
            Regent.Common.Utility.ShowMessage("审核成功", "提示信息");
        }

        /// <summary>
        /// Saves the loaded bill as a new one. _DsMain is sent as last loaded, without calling
        /// SetBillData, so unsaved edits on screen are not part of the copy. The user may then
        /// switch to the new bill.
        /// </summary>
        private void ButtonCopyMethod()
        {
            if (_BillID == string.Empty)
            {
                Regent.Common.Utility.ShowMessage("请选择需要复制的单据!", "提示");
                return;
            }

            //根据单据表里是否有Operator字段判断
            if (_DsMain != null && _DsMain.Tables[0].Rows.Count > 0 && Generic.GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != MainConsole.globalRegent.UserID && Generic.GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != "")
            {
                // Copy is refused when the stored Operator is set and differs from the current
                // user. An empty Operator is allowed.
                Regent.Common.Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
                return;
            }

            if (DevExpress.XtraEditors.XtraMessageBox.Show("确认复制当前单据吗?", "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // isModify false makes the agent store a new bill. Its returned ID is the one
                // offered in the next prompt.
                string newBillID = Torvoza.Fgs.Agent.SPromoEx.Save(_DsMain, false, promoMainInfo1.SPromoID, MainConsole.globalRegent.UserID);
                if (DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("生成单据[{0}],是否定位该单？", newBillID), "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    _BillID = newBillID;
                    DisplayData(newBillID);
                    //工具条初始化
                    ((Regent.Pos.ShopButtonTools)this[Generic.ToolsPosition.Right]).IsPosted = _IsPosted;
                    ((Regent.Pos.ShopButtonTools)this[Generic.ToolsPosition.Right]).SetButtons("NormalState");
                }
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void ButtonCancelMethod()
        {
            Torvoza.Fgs.Agent.SPromoEx.Cancel(_BillID, MainConsole.globalRegent.UserID);
            Regent.Common.Utility.ShowMessage("取消成功", "提示信息");
            // The log entry is written only after the agent call returns, so a failing cancel
            // leaves no entry.
            Torvoza.Eip.BusinessCommon.RecordOperateLogData(0, "RentaNor.dll", "买满立减(按货品)", "取消", _BillID, "");
        }

        /// <summary>
        /// 工具条按钮事件
        /// </summary>
        /// <param name="button"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override bool ButtonsClick(ButtonRegent button, System.EventArgs e)
        {
            // Runs the base handling first, then the action for the button name. The return value
            // is false when the user answers No to a prompt or when Save fails validation; it
            // stays true otherwise, including for Print, Copy and unknown buttons.
            bool result = true;
            base.ButtonsClick(button, e);
            switch (button.ButtonName)
            {
                case "Display":

                    //缓冲区中写入显示状态
                    _BillState = Generic.WsRegentModule.ObjectState.Display;
                    // The Display button must carry ObjectEventArgs whose ObjectRegent is the bill
                    // ID string; any other argument type makes this cast throw.
                    _BillID = (string)((Generic.ObjectEventArgs)e).ObjectRegent;

                    DisplayData(_BillID);

                    //工具条初始化
                    ((Regent.Pos.ShopButtonTools)this[Generic.ToolsPosition.Right]).IsPosted = _IsPosted;
                    ((Regent.Pos.ShopButtonTools)this[Generic.ToolsPosition.Right]).IsCancel = _IsCancel;
                    ((Regent.Pos.ShopButtonTools)this[Generic.ToolsPosition.Right]).SetButtons("NormalState");
                    SetControlStatus(false);
                    break;

                case "Add":
                    // Starts a new bill: state New, editors unlocked and cleared, and a fresh
                    // number taken from SPromoEx.SPromoID with prefix "S". Store rights are reset
                    // to true because the new bill has no stores yet.
                    _BillState = Generic.WsRegentModule.ObjectState.New;

                    ((Regent.Pos.ShopButtonTools)this[Generic.ToolsPosition.Right]).IsReset = false;
                    SetControlStatus(true);
                    ClearUI();
                    _BillID = Torvoza.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "");
                    promoMainInfo1.SPromoID = _BillID;
                    promoMainInfo1.SPromoExTypeID = Regent.Common.Utility.GetSPromoExTypeByID(SPromoTypeID);
                    HaveCustomerRight = true;
                    break;

                case "Modify":
                    // Unlocks the bill already on screen. The state is set before SetControlStatus
                    // so that the overlap button becomes enabled.
                    _BillState = Generic.WsRegentModule.ObjectState.Edit;
                    SetControlStatus(true);

                    ((Regent.Pos.ShopButtonTools)this[Generic.ToolsPosition.Right]).IsReset = false;
                    break;

                case "Delete":
                    // All confirm prompts in this switch default to No. A rights failure still
                    // returns true, because only a No answer sets result to false.
                    if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Regent.Common.Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                        }
                        else
                        {
                            ((Regent.Pos.ShopButtonTools)this[Generic.ToolsPosition.Right]).IsReset = true;
                            ((Regent.Windows.BillOperateEventArgs)e).BillID = _BillID;

                            ButtonDeleteMethod();

                            ClearUI();
                        }
                    }
                    else
                    {
                        result = false;
                    }
                    break;

                case "Post":
                    if (XtraMessageBox.Show("请确认是否审核", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Regent.Common.Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                        }
                        else
                        {
                            ButtonPostMethod();

                            txtIsPostedTag.Text = "审核";
                            txtIsPostedTag.ForeColor = System.Drawing.Color.Red;
                            txtIsPostedTag.Properties.Appearance.BorderColor = System.Drawing.Color.Red;

                            // The reload sets the tags from the server again, overriding the
                            // colouring just applied.
                            DisplayData(_BillID);
                            //工具条初始化
                            ((Regent.Pos.ShopButtonTools)this[Generic.ToolsPosition.Right]).IsPosted = _IsPosted;
                            ((Regent.Pos.ShopButtonTools)this[Generic.ToolsPosition.Right]).SetButtons("NormalState");
                        }
                    }
                    else
                    {
                        result = false;
                    }
                    break;

                case "Save":
                    result = ButtionSaveMethod();
                    if (result == true)
                    {
                        XtraMessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        //缓冲区中写入显示状态
                        _BillState = Generic.WsRegentModule.ObjectState.Display;
                        SetControlStatus(false);

                        //工具条初始化
                        ((Regent.Pos.ShopButtonTools)this[Generic.ToolsPosition.Right]).IsPosted = _IsPosted;
                        ((Regent.Pos.ShopButtonTools)this[Generic.ToolsPosition.Right]).SetButtons("NormalState");
                    }
                    break;

                case "Reset":
                    if (XtraMessageBox.Show("请确认是否撤消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        _BillState = Generic.WsRegentModule.ObjectState.Display;
                        ((Regent.Pos.ShopButtonTools)this[Generic.ToolsPosition.Right]).IsReset = true;

                        // Drops unsaved edits by reloading whatever the server holds for the
                        // number in the header field.
                        DisplayData(promoMainInfo1.SPromoID);
                        SetControlStatus(false);
                    }
                    else
                    {
                        result = false;
                    }

                    break;

                case "Print":
                    break;

                case "Cancel":
                    if (XtraMessageBox.Show("请确认是否取消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Regent.Common.Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                        }
                        else
                        {
                            ButtonCancelMethod();
                            DisplayData(_BillID);

                            //工具条初始化
                            ((Regent.Pos.ShopButtonTools)this[Generic.ToolsPosition.Right]).IsPosted = _IsPosted;
                            ((Regent.Pos.ShopButtonTools)this[Generic.ToolsPosition.Right]).IsCancel = _IsCancel;
                            ((Regent.Pos.ShopButtonTools)this[Generic.ToolsPosition.Right]).SetButtons("NormalState");
                            // Set after the reload, so the cancel tag shows as cancelled whatever
                            // the reload returned.
                            txtIsCancelTag.Text = "取消";
                            txtIsCancelTag.ForeColor = System.Drawing.Color.Red;
                            txtIsCancelTag.Properties.Appearance.BorderColor = System.Drawing.Color.Red;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                    break;

                case "Close":
                    //工作区要求释放
                    MainConsole.Close();
                    break;

                case "Copy":
                    ButtonCopyMethod();
                    break;

                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// 控制台上的键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            // Leaves console key presses unhandled, so they are passed on.
            e.Handled = false;
        }

        /// <summary>
        /// While the grid is editable, pressing Down on the last row (or in an empty grid) adds a
        /// new threshold row. Delete removes the focused row after confirmation, and does nothing
        /// when the grid is empty or read-only.
        /// </summary>
        private void gvPromo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (gvPromo.OptionsBehavior.Editable && (gvPromo.FocusedRowHandle == gvPromo.RowCount - 1 || gvPromo.RowCount == 0))
                {
                    // Commits the value being typed in the current cell, which runs
                    // gvPromo_ValidatingEditor, before the new row is added.
                    gvPromo.PostEditor();

                    gvPromo.AddNewRow();
                }
            }
            else if (e.KeyCode == Keys.Delete)          //删除行
            {
                if (gvPromo.RowCount == 0)
                    return;

                if (!gvPromo.OptionsBehavior.Editable)
                    return;

                if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    gvPromo.DeleteRow(gvPromo.FocusedRowHandle);
            }
        }

        /// <summary>
        /// New rows start at zero. A row left at zero fails checkPromoMathod until both amounts are
        /// entered.
        /// </summary>
        private void gvPromo_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            gvPromo.SetRowCellValue(e.RowHandle, "ConditionAmount", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "Surcharge", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "SPromoAmount", 0);
        }

        /// <summary>
        /// Rejects a value that duplicates an existing ConditionAmount. For example, with
        /// thresholds 100 and 200 present, entering 200 is refused with the error text. A value
        /// that is already invalid is left untouched.
        /// </summary>
        private void gvPromo_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (!e.Valid)
                return;

            string returnValue = Convert.ToString(e.Value);
            bool isExists = Regent.Common.Utility.IsExistsSameRecord(dgPromo, gvPromo, "ConditionAmount", returnValue);
            if (isExists)
            {
                e.Valid = false;
                e.ErrorText = "促销金额不能重复,请检查！";
            }
        }

        /// <summary>
        /// 加载叠加窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRepeat_Click(object sender, EventArgs e)
        {
            // Opens the overlap picker as a dialog and passes it the same table object that
            // dgRepeat is bound to.
            FormGetOverlap form = new FormGetOverlap(promoMainInfo1.SPromoID, _DsMain.Tables["SPromoExOverlap"]);
            form.ShowDialog();
        }

        /// <summary>
        /// 月生日 不选择日生日 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBirthMonth_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the day box fires its handler, but that handler acts only when its box is
            // checked, so the two handlers cannot loop.
            if (this.chkBirthMonth.Checked)
            {
                this.chkBirthday.Checked = false;
            }
        }

        /// <summary>
        /// 日生日 不选择月生日
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBirthday_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of chkBirthMonth_CheckedChanged: checking day unchecks month.
            if (this.chkBirthday.Checked)
            {
                this.chkBirthMonth.Checked = false;
            }
        }
        /// <summary>
        /// 点击页面标题为促销方式时
        /// 判断权限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControlRegent1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // Blocks opening the promotion-method page when the loaded bill's stores are outside
            // the user's rights. Other pages open freely.
            if (e.Page.Equals(this.tabPromo))
            {
                if (!HaveCustomerRight)
                {
                    Regent.Common.Utility.ShowMessage("店铺权限不足，不允许查看!", "提示");
                    e.Cancel = true;
                }
            }
        }

        #region 上下拖动事件

        /// <summary>
        /// True from a left press on the tab control until the left button is released. Only while
        /// it is true does a drag resize the control.
        /// </summary>
        private bool IsRestSize = false;

        /// <summary>
        /// Cursor Y, relative to the control, at the moment of the press.
        /// </summary>
        private int y;

        /// <summary>
        /// Records the press point that each drag step is measured against.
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
        /// Moving the cursor up by d pixels grows the height by d and raises the top by d, so the
        /// bottom edge stays put. The step is applied only if the new height stays above 25 and the
        /// new top stays below the form's top edge by more than 50. For example, height 186 at top
        /// 340, pressed at y 10 and moved to Y 0, gives height 196 at top 330, with X set to 0.
        /// </summary>
        private void tabControlRegent1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && IsRestSize)
            {
                const int downSizeHeight = 25;
                const int downSizeLocation = 50;

                if ((this.tabControlRegent1.Height + y - e.Y > downSizeHeight) && (this.tabControlRegent1.Location.Y + e.Y - y > downSizeLocation))
                {
                    this.tabControlRegent1.Height += y - e.Y;
                    this.tabControlRegent1.Location.Offset(0, e.Y - y);
                    this.tabControlRegent1.Location = new System.Drawing.Point(0, this.tabControlRegent1.Location.Y + e.Y - y);
                }

                // The anchor stays at the press point, because the control moves with the cursor
                // and the cursor stays at that point relative to the control.
            }
        }

        /// <summary>
        /// Ends the drag: further moves do nothing until the next left press.
        /// </summary>
        private void tabControlRegent1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IsRestSize = false;
            }
        }

        #endregion
    }
}
