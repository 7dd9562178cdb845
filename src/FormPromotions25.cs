/*
 * Edits one promotion of type "25", a discount earned by buying a set quantity, in a work area
 * hosted by the console form. DisplayData loads every table of a bill into _DsMain through
 * SPromoEx.SelectByID and binds those tables to the condition controls and grids. On Save,
 * CheckSaveData validates, SetBillData writes the header row and the option rows back into the
 * same data set, and SPromoEx.Save persists it before the bill is reloaded. ButtonsClick
 * dispatches the toolbar buttons and tracks _BillState, and SetControlStatus switches the editors
 * between read-only and editable. _BillID, _IsPosted, _IsCancel and HaveCustomerRight carry the
 * loaded bill's state between these steps.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Regent.Windows;
using Regent.Generic;
using Regent.Generic.WsRegentModule;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using Torvoza.Fgs.Agent;
using Torvoza.Eip.Lang;
using static Torvoza.Eip.BusinessCommon;
using Regent.Pos;
using DevExpress.XtraEditors.DXErrorProvider;
using Common = Regent.Common;
using Generic = Regent.Generic;

namespace RentaNor
{
    /// <summary>
    /// 类 名：FormPromotions25
    /// 摘 要：买满打折(按数量)
    /// 创建日期：2011年3月2日
    /// 描 述：新建
    /// </summary>
    public partial class FormPromotions25 : AreaWorkBase
    {
        #region 字段属性
        /// <summary>
        /// Passed to both toolbars so that they load the tools and buttons configured for this
        /// module.
        /// </summary>
        private const string ModuleID = "SpromoDiscountAfterFullQuantity";
        /// <summary>
        /// Used as the search type in the find dialog, written into every saved header row, and
        /// used to look up the type text for a new bill.
        /// </summary>
        private const string SPromoTypeID = "25";
        private WebServiceRegentGeneric wsRegentGeneric = new WebServiceRegentGeneric();

        Generic.WsRegentGeneric.Customer[] _Customers;

        /// <summary>
        /// Id of the bill currently shown. It is set by Display, Add, Save, Copy and the handleBill
        /// constructor, and Delete, Post and Cancel act on it.
        /// </summary>
        private string _BillID = "";
        /// <summary>
        /// Copied from the loaded header row's Posted column and pushed to the bottom toolbar so
        /// that it can pick which buttons to enable.
        /// </summary>
        private bool _IsPosted=false;
        private bool _IsCancel = false;

        /// <summary>
        /// Left-hand lookup tool. It is created in LoadThisWorkToFrame, and SetControlStatus
        /// disables it while a bill is being edited.
        /// </summary>
        private LookupGridTools _FindTools;
        /// <summary>
        /// Holds all tables of the current bill. It stays null until the first DisplayData call,
        /// which the Load handler makes before anything reads it.
        /// </summary>
        DataSet _DsMain;
        DataSet _MasterData = new DataSet();


        
        /// <summary>
        /// Recomputed for each loaded bill by DisplayData and set back to true on Add. When false
        /// it blocks Delete, Post, Cancel and the promotion-method tab.
        /// </summary>
        private bool HaveCustomerRight=true;//判断是否有店铺权限
        /// <summary>
        /// Bill id to open as soon as the form loads; an empty string means open nothing.
        /// </summary>
        private string _handleBill = "";
        #endregion

        #region 不用修改的构造函数和方法
        /// <summary>
        /// LoadThisWorkToFrame has to run before SetControlStatus, because SetControlStatus sets
        /// _FindTools.Enabled and _FindTools is created there.
        /// </summary>
        public FormPromotions25(FormConsoleBase parentForm)
        {
            InitializeComponent();
            MainConsole = parentForm;
            LoadThisWorkToFrame();
            SetControlStatus(false);
        }


        /// <summary>
        /// Same steps as the other constructor, but it first stores the bill id that the Load
        /// handler will display.
        /// </summary>
        public FormPromotions25(FormConsoleBase parentForm, string handleBill)
        {
            _handleBill = handleBill;
            InitializeComponent();
            MainConsole = parentForm;
            LoadThisWorkToFrame();
            SetControlStatus(false);

        }

        /// <summary>
        /// 加载当前作业到主窗体
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            DevExpress.Utils.WaitDialogForm wait = null;
            try
            {
                // Takes the language from the console before the tools are built, so they are
                // created with it already set.
                Language = MainConsole.globalRegent.LanguageID;
                //清理多余工具栏
                this.ClearWorkTools();
                // The module id and the work type together select this lookup tool's setup. The
                // tool is then docked on the left of the work area.
                _FindTools = new LookupGridTools(this, ModuleID);
                _FindTools.WorkType = ShopWorkType.Promotion25;
                this[ToolsPosition.Left] = _FindTools;
                // Selecting a row in the lookup tool opens the search dialog instead of loading a
                // bill directly.
                _FindTools.FocusedRowChanged += new EventHandler<ObjectEventArgs>(LookupGridTools_FocusedRowChanged);


                // The bottom toolbar hides export, import, print and barcode, and shows the cancel
                // and copy buttons that ButtonsClick handles.
                this[ToolsPosition.Bottom] = new ShopButtonTools(this, ModuleID);
                ShopButtonTools _ShopButtonTools = (ShopButtonTools)this[ToolsPosition.Bottom];
                _ShopButtonTools.ShowExportButton = false;
                _ShopButtonTools.ShowImportButton = false;
                _ShopButtonTools.ShowPrintButton = false;
                _ShopButtonTools.ShowBarcodeButton = false;
                _ShopButtonTools.ShowCancelButton = true;
                _ShopButtonTools.ShowCopyButton = true;

                //加载作业工具，有些根据业务需要可以在这里自行添加,加载自己的按钮
                this.LoadWorkTools();
            }
            catch (System.Exception ex)
            {
                Common.ExceptionManager.ShowMessage(ex.Message, this.Text, ex.ToString());
            }
            finally
            {
                if (wait != null) { wait.Close(); }
                wait = null;
            }
        }

        /// <summary>
        /// 查找委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LookupGridTools_FocusedRowChanged(object sender, ObjectEventArgs e)
        {
            // The dialog is limited to type "25". On OK, the matching promotions replace every row
            // in the left lookup grid.
            FindPromo _Find = new FindPromo(MainConsole.globalRegent);
            _Find.Type = SPromoTypeID;
            if (_Find.ShowDialog() == DialogResult.OK)
            {
                // The search result uses its own column names, so each row is mapped field by
                // field into the lookup table's columns.
                DataTable dt = SPromoEx.Find(_Find.FilterTable);
                DataTable dtmain = _FindTools.DataSource;
                // Old rows are cleared first, so the grid shows only the latest search and never a
                // mix of searches.
                dtmain.Rows.Clear();
                foreach (DataRow row in dt.Rows)
                {
                    DataRow rmain = dtmain.NewRow();
                    rmain["Bill"] = row["SPromoID"];
                    rmain["Posted"] = row["Posted"];
                    // Dates are stored as yyyy-MM-dd text, so the lookup column shows only the
                    // date part.
                    rmain["Date"] = Convert.ToDateTime(row["SPromo_Date"]).ToString("yyyy-MM-dd");
                    rmain["Remark"] = row["Remark"];
                    rmain["Description"] = row["Description"];
                    rmain["SPromoTypeName"] = row["SPromoTypeName"];
                    rmain["Cancel"] = row["Cancel"];
                    rmain["TakeEffectDate"] = Convert.ToDateTime(row["TakeEffectDate"]).ToString("yyyy-MM-dd");
                    rmain["LapseDate"] = Convert.ToDateTime(row["LapseDate"]).ToString("yyyy-MM-dd");
                    dtmain.Rows.Add(rmain);
                }

                // Assigning the table again hands the rebuilt rows back to the tool for display.
                _FindTools.DataSource = dtmain;
            }
        }
        #endregion

        #region 自己添加的代码

        /// <summary>
        /// 在窗体初始化后添加一些自己设置的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormPromotions2_Load(object sender, EventArgs e)
        {
            // Loading with an empty id fills _DsMain and binds dgPromo and dgRepeat before
            // GridSetting runs. GridSetting looks up columns by name and does nothing for a grid
            // that has no data source.
            DisplayData("");
            GridSetting();
            ClearUI();
            SetControlStatus(false);
            // With a handle bill, the bill is loaded after the reset, and the toolbar is told
            // whether it is posted so that it can set its buttons.
            if (_handleBill != "")
            {
                _BillID = _handleBill;
                DisplayData(_handleBill);
                ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = _IsPosted;
                ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
            }
        }

        /// <summary>
        /// Returns every editor to the state of a blank bill: price type index 0, blank discount
        /// order, no birthday choice, and blue "not posted" and "not cancelled" tags.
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
            // Of the data set's tables, only the promotion-method grid and the overlap grid are
            // emptied here. The other condition tables belong to the controls reset above.
            if (_DsMain != null)
            {
                _DsMain.Tables["SPromoExOverlap"].Rows.Clear();
                _DsMain.Tables["SPromoExSpType25"].Rows.Clear();
                
            }
            _IsPosted = false;
            _IsCancel = false;
            // Index 0 selects the "0 - 折让价" item of the price-type list and the blank item of the
            // discount-order list.
            cboxPrictType.SelectedIndex = 0;
            cboxDiscountOrder.SelectedIndex = 0;
            chkOverlayAll.Checked = false;
            chkRestoreDpPrice.Checked = false;
            rbBirthday.Checked = false;
            rbBirthMonth.Checked = false;
            txtIsPostedTag.Text = "未审核";
            txtIsPostedTag.ForeColor = System.Drawing.Color.Blue;
            txtIsPostedTag.Properties.Appearance.BorderColor = System.Drawing.Color.Blue;
            txtIsCancelTag.Text = "未取消";
            txtIsCancelTag.ForeColor = System.Drawing.Color.Blue;
            txtIsCancelTag.Properties.Appearance.BorderColor = System.Drawing.Color.Blue;
        }

        /// <summary>
        /// Turns editing on or off for the whole bill. The lookup tool is set the other way round,
        /// so the user cannot switch bills during an edit.
        /// </summary>
        private void SetControlStatus(bool enabled)
        {
            promoOptions1.Enabled = enabled;
            promoMainInfo1.Enabled = enabled;
            promoCustomerCondition1.SetControlStatus(enabled);
            promoGoodsCondition1.SetControlStatus(enabled);
            promoGoodsCondition2.SetControlStatus(enabled);
            promoVIPCondition1.SetControlStatus(enabled);

            gvPromo.OptionsBehavior.Editable = enabled;
            chkManualOption.Enabled = enabled;
            chkSuitType.Enabled = enabled;
            cboxPrictType.Enabled = enabled;
            cboxDiscountOrder.Enabled = enabled;
            // The overlap button follows _BillState and not the argument. Callers therefore set
            // _BillState before calling this method, as the Modify case does.
            if (this._BillState == ObjectState.Modify)
                btnRepeat.Enabled = true;
            else 
                btnRepeat.Enabled = false;

            // Disabled while editing and enabled while viewing.
            _FindTools.Enabled = (!enabled);

            chkOverlayAll.Enabled = enabled;
            chkRestoreDpPrice.Enabled = enabled;
            rbBirthMonth.Enabled = enabled;
            rbBirthday.Enabled = enabled;
        }

        /// <summary>
        /// Order: validate, copy the UI into _DsMain, check shop rights against the customers
        /// entered, save, and reload. A false return stops at the first step that fails, and
        /// nothing is saved in that case.
        /// </summary>
        private bool ButtionSaveMethod()
        {
            if (!CheckSaveData())
                return false;

            // Must come before the rights check and the save, because it rebuilds the header and
            // option rows that the save sends.
            SetBillData(_DsMain);

            // A DataTable can belong to only one DataSet, so the customer table is copied before
            // it is wrapped in a new set for the rights check.
            DataTable dtCus = _DsMain.Tables["SPromoExCustomer"].Copy();
            DataSet dsCus = new DataSet();
            dsCus.Tables.Add(dtCus);

            // Checks the shops entered in the bill, not the stored ones, so a user cannot add a
            // shop outside their rights.
            if (!SPromoEx.CheckCustomerRight(MainConsole.globalRegent.UserID, dsCus))
            {
                Common.Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
                return false;
            }

            bool ismodifiy = false;
            // A Modify state sends an update of the existing bill; any other state sends an
            // insert.
            if (this._BillState == ObjectState.Modify)
                ismodifiy = true;
            // The returned id becomes the current bill, and the bill is then reloaded so that the
            // screen shows what was stored, including operator and date fields.
            _BillID = SPromoEx.Save(_DsMain, ismodifiy,promoMainInfo1.SPromoID, MainConsole.globalRegent.UserID);

            promoMainInfo1.SPromoID = _BillID;

            DisplayData(_BillID);

            return true;
        }

        /// <summary>
        /// Hard checks fail with a message. Missing shop, goods, content or VIP conditions only ask
        /// whether the promotion should apply to all of them, unless the user is in agent mode for
        /// shops. A "No" answer switches to the tab that needs input.
        /// </summary>
        private bool CheckSaveData()
        {
            // With date type 2, the promotion runs on chosen dates, so at least one year, one
            // month and one day must be selected.
            if (promoMainInfo1.SpDateType == 2)
            {
                if (!GenericObject.IsHasRow(promoMainInfo1.YearDataSource))
                {
                    Common.Utility.ShowMessage("请选择促销年份", "数据检查");
                    return false;
                }
                if (!GenericObject.IsHasRow(promoMainInfo1.MonthDataSource))
                {
                    Common.Utility.ShowMessage("请选择促销月份", "数据检查");
                    return false;
                }
                if (!GenericObject.IsHasRow(promoMainInfo1.DayDataSource))
                {
                    Common.Utility.ShowMessage("请选择促销日期", "数据检查");
                    return false;
                }

            }

            // The same date for taking effect and lapsing passes; only a lapse date earlier than
            // the effective date fails.
            if (promoMainInfo1.TakeEffectDate > promoMainInfo1.LapseDate)
            {
                Common.Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }
            // The allowed range is (0, 1]: 1 and 0.5 pass, while 0, a negative value and 1.2 fail.
            if (promoMainInfo1.BalanceDiscount > 1 || promoMainInfo1.BalanceDiscount <= 0)
            {
                Common.Utility.ShowMessage("商场额计算折扣要大于0并且不能大于1", "数据检查");
                return false;
            }
            if (promoMainInfo1.Priority == "")
            {
                Common.Utility.ShowMessage("优先级必须设置", "数据检查");
                return false;
            }
            // Index 3 is the fourth tab page, which holds the promotion-method grid.
            if (!checkPromoMathod())
            {
                Common.Utility.ShowMessage("请设置促销方式的条件数量和折扣", "数据检查");
                tabControlRegent1.SelectedTabPageIndex = 3;

                return false;
            }
            // In agent mode a shop is required. Otherwise the user may accept the bill as applying
            // to every shop.
            if (!checkCustomer())
            {
                // Index 0 is the shop tab.
                if (!GlobalRegent.IsAgentMode)
                {
                    if (Common.Utility.ShowMessage("没有选择促销店铺，是否按所有店铺进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        tabControlRegent1.SelectedTabPageIndex = 0;
                        return false;
                    }
                }
                else
                {
                    Common.Utility.ShowMessage("请选择促销店铺", "");
                    tabControlRegent1.SelectedTabPageIndex = 0;
                    return false;
                }
            }
            // The tab indexes below match the page order set in the designer: 1 is goods
            // conditions, 2 is goods content and 4 is VIP.
            if (!checkGoodsCondition())
            {
                if (Common.Utility.ShowMessage("没有选择促销货品条件，是否按所有货品进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlRegent1.SelectedTabPageIndex = 1;
                    return false;
                }
            }
            if (!checkGoodsContent())
            {
                if (Common.Utility.ShowMessage("没有选择促销货品内容，是否按所有货品内容促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlRegent1.SelectedTabPageIndex = 2;
                    return false;
                }
            }
            // If the user answers Yes to each question, an empty VIP table is saved as it is.
            if (!checkVip())
            {
                if (Common.Utility.ShowMessage("没有选择VIP，是否按所有VIP促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlRegent1.SelectedTabPageIndex = 4;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Needs at least one row, and every live row needs a nonzero condition quantity and
        /// discount. For example, rows (3, 0.8) and (5, 0) fail on the second row.
        /// </summary>
        private bool checkPromoMathod()
        {
            DataTable dtMath = (DataTable)dgPromo.DataSource;
            if (!GenericObject.IsHasRow(dtMath))
                return false;
            decimal quantity = 0;
            decimal discount = 0;
            foreach (DataRow row in dtMath.Rows)
            {
                // Rows the user deleted in the grid stay in the table marked Deleted until the
                // save. Their values cannot be read, so they are skipped.
                if (row.RowState == DataRowState.Deleted)
                    continue;

                quantity = GenericObject.ConvertToDecimal(row["ConditionQuantity"]);
                discount = GenericObject.ConvertToDecimal(row["Discount"]);
                // New rows start at 0 through gvPromo_InitNewRow, so a row added and left unfilled
                // fails here.
                if (quantity == 0 || discount == 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// This check and the three after it only test whether the table that DisplayData bound to
        /// the matching control has any row.
        /// </summary>
        private bool checkVip()
        {
            DataTable dtvip = _DsMain.Tables["SPromoExVip"];
            if (!GenericObject.IsHasRow(dtvip))
                return false;

            return true;
        }

        private bool checkCustomer()
        {
            DataTable dtchl = _DsMain.Tables["SPromoExCustomer"];
            if (!GenericObject.IsHasRow(dtchl))
                return false;

            return true;
        }

        private bool checkGoodsCondition()
        {
            DataTable dt = _DsMain.Tables["SPromoExGoodsCondition"];
            if (!GenericObject.IsHasRow(dt))
                return false;

            return true;
        }

        private bool checkGoodsContent()
        {
            DataTable dt = _DsMain.Tables["SPromoExGoodsContent"];
            if (!GenericObject.IsHasRow(dt))
                return false;

            return true;
        }


        /// <summary>
        /// Rebuilds the header table as a single row, and rebuilds the option table as a list of
        /// name and value rows, from the current state of the editors.
        /// </summary>
        private void SetBillData(DataSet ds)
        {
            // Clearing first keeps exactly one header row no matter how many times Save is
            // pressed.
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
            dr["BalanceDiscount"] = promoMainInfo1.BalanceDiscount;
            dr["ChannelID"] = GlobalRegent.ChannelID;
            dr["Priority"] = promoMainInfo1.Priority;
            dr["Exclusive"] = promoMainInfo1.Exclusive;
     

            DataRow row = null;
            ds.Tables["SPromoExProp"].Rows.Clear();
            // The two arrays are matched by position, so a new option must be added at the same
            // index in both. The nine flags are stored as "1" or "0".
            bool[] optionValues = new bool[9] { promoOptions1.CantExchange, promoOptions1.CantUseValueCard, promoOptions1.OnlyVip, promoOptions1.VipNotDiscount, promoOptions1.VipNotIntegral, chkSuitType.Checked, chkManualOption.Checked, chkOverlayAll.Checked, chkRestoreDpPrice.Checked };
            string[] optionIDs = new string[9] { "CantExchange", "CantUseValueCard", "OnlyVip", "VipNotDiscount", "VipNotIntegral", "SuitType", "IsManual", "OverlayAll", "RestoreDpPrice" };
            for (int i = 0; i < optionValues.Length; i++)
            {
                row = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(row);
                row["SPromoID"] = _BillID;
                row["Name"] = optionIDs[i];
                row["Value"] = optionValues[i] ? "1" : "0";
            }

            // Stores "day", "month" or "" when neither radio button is checked. DisplayData reads
            // the same three cases back.
            row = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(row);
            row["SPromoID"] = _BillID;
            row["Name"] = "BirthdayType";
            string bs = "";
            if (rbBirthday.Checked)
            {
                bs = "day";
            }
            else if (rbBirthMonth.Checked)
            {
                bs = "month";
            }

            row["Value"] = bs;

            // The price type is stored as the selected index, so 0 or 1 matches the number in each
            // item's text.
            DataRow row1 = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(row1);
            row1["SPromoID"] = _BillID;
            row1["Name"] = "PriceType";
            // Together with the nine flags, the birthday row, the discount-order row and the three
            // rows below, this gives fifteen option rows per save.
            row1["Value"] = cboxPrictType.SelectedIndex;

            #region 折扣计算方式

            row = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(row);
            row["SPromoID"] = _BillID;
            row["Name"] = "DiscountOrder";
            row["Value"] = cboxDiscountOrder.SelectedIndex;
            #endregion

            // The date type and the grouping types of the two goods controls are stored as
            // integers, under the names DisplayData reads back.
            int[] optionValues1 = new int[3] { promoMainInfo1.SpDateType,promoGoodsCondition1.GroupType,promoGoodsCondition2.GroupType};
            string[] optionIDs1 = new string[3] { "SpDateType","GoodsConditionGroupType","GoodsContentGroupType"};
            for (int i = 0; i < optionValues1.Length; i++)
            {
                row = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(row);
                row["SPromoID"] = _BillID;
                row["Name"] = optionIDs1[i];
                row["Value"] = optionValues1[i];
            }
        }

        /// <summary>
        /// Replaces _DsMain with a fresh load and refreshes every control from it. The shop-rights
        /// flag is also recomputed for this id, and the tabs go back to the first page.
        /// </summary>
        private void DisplayData(string id)
        {
            _DsMain = SPromoEx.SelectByID(id);

            if (tabControlRegent1.SelectedTabPageIndex != 0)
                tabControlRegent1.SelectedTabPageIndex = 0;

            // Evaluated for the id itself, so it reflects the stored bill and not unsaved edits.
            HaveCustomerRight = SPromoEx.CheckCustomerRight(MainConsole.globalRegent.UserID, id);

            // Table 0 is the header. When it has no row, for example when no bill matches the id,
            // the editors are reset instead of filled.
            if (_DsMain.Tables[0].Rows.Count > 0)
            {
                DataRow row = _DsMain.Tables[0].Rows[0];

                string spromoTypeID = GenericObject.ConvertToString(row["SPromoTypeID"]);
                promoMainInfo1.SPromoExTypeID = Common.Utility.GetSPromoExTypeByID(spromoTypeID);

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
                showDataControl1.lblOperator.Text = GenericObject.ConvertToString(row["Operator"]) + "/" + GenericObject.ConvertToString(row["OperatorName"]);
                showDataControl1.lblInput_Date.Text = ((DateTime)row["Input_Date"]).ToShortDateString();
                showDataControl1.lblModifyOperator.Text = GenericObject.ConvertToString(row["ModifyOperator"]) + "/" + GenericObject.ConvertToString(row["ModifyOperatorName"]);
                // ModifyDate and PostedDate are empty for a bill that was never changed or posted,
                // so DBNull is shown as an empty string.
                showDataControl1.lblModifyDate.Text = row["ModifyDate"] == DBNull.Value ? "" : ((DateTime)row["ModifyDate"]).ToShortDateString();
                showDataControl1.lblPostUser.Text = GenericObject.ConvertToString(row["PostUser"]) + "/" + GenericObject.ConvertToString(row["PostUserName"]);
                showDataControl1.lblPostDate.Text = row["PostedDate"] == DBNull.Value ? "" : ((DateTime)row["PostedDate"]).ToShortDateString();
            }
            else
            {
                ClearUI();
            }
            

            // This runs after both branches, so the type text finally shown is the console
            // window's title, in place of the value set from the row.
            promoMainInfo1.SPromoExTypeID = MainConsole.Text;

      
            promoMainInfo1.YearDataSource = _DsMain.Tables["SPromoExYear"];
            promoMainInfo1.MonthDataSource = _DsMain.Tables["SPromoExMonth"];
            promoMainInfo1.DayDataSource = _DsMain.Tables["SPromoExDay"];
            promoMainInfo1.WeekDataSource = _DsMain.Tables["SPromoExWeek"];
            promoMainInfo1.TimeDataSource = _DsMain.Tables["SPromoExTime"];

            // The option names read here must match the names SetBillData writes. If either side
            // is renamed, the option falls back to whatever the helper returns for a missing name.
            promoMainInfo1.SpDateType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SpDateType"));
            promoOptions1.CantExchange = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantExchange"));
            promoOptions1.CantUseValueCard = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantUseValueCard"));
            promoOptions1.OnlyVip = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OnlyVip"));
            promoOptions1.VipNotDiscount = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotDiscount"));
            promoOptions1.VipNotIntegral = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotIntegral"));

            chkManualOption.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "IsManual"));
            chkOverlayAll.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OverlayAll"));
            chkRestoreDpPrice.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "RestoreDpPrice"));
            chkSuitType.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SuitType"));

            cboxPrictType.SelectedIndex = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "PriceType"));

            #region 折扣计算顺序
            // The index 1 is stored as "1" and selects "1 - 从低到高". Any other value, including the
            // saved index 0, leaves the box blank.
            string discountOrder = Utility.GetPromoOptionEx(_DsMain.Tables["SPromoExProp"], "DiscountOrder");
            if (discountOrder == "1")
            {
                cboxDiscountOrder.SelectedIndex = 1;
            }
            else
            {
                cboxDiscountOrder.Text = "";
            }
            #endregion

            // The comparison ignores case, and any value other than day or month clears both
            // buttons, so a bill saved with no choice reloads with none.
            string birthType = Utility.GetPromoOptionEx(_DsMain.Tables["SPromoExProp"], "BirthdayType");
            if (birthType.Equals("day", StringComparison.OrdinalIgnoreCase))
            {
                rbBirthday.Checked = true;
            }
            else if (birthType.Equals("month", StringComparison.OrdinalIgnoreCase))
            {
                rbBirthMonth.Checked = true;
            }
            else
            {
                rbBirthday.Checked = false;
                rbBirthMonth.Checked = false;
            }
            
            // These bindings hand the data set's own tables to the controls, so the check methods
            // and the save read the same tables.
            promoCustomerCondition1.DataSource = _DsMain.Tables["SPromoExCustomer"];
            promoGoodsCondition1.DataSource = _DsMain.Tables["SPromoExGoodsCondition"];
            promoGoodsCondition1.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsConditionGroupType"));
            promoGoodsCondition2.DataSource = _DsMain.Tables["SPromoExGoodsContent"];
            promoGoodsCondition2.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsContentGroupType"));
            // The grid's columns come from this table, which GridSetting then hides or gives
            // captions to.
            dgPromo.DataSource = _DsMain.Tables["SPromoExSpType25"];
            promoVIPCondition1.DataSource = _DsMain.Tables["SPromoExVip"];

            // A posted bill shows a red "审核" tag; any other bill shows a blue "未审核" tag. The
            // cancel tag below follows the same rule.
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

            // Bound last so that the overlap grid shows the overlaps of the bill just loaded.
            dgRepeat.DataSource = _DsMain.Tables["SPromoExOverlap"];
        }

        /// <summary>
        /// Column names are looked up directly, so the data set's tables must contain these columns
        /// once the grids are bound.
        /// </summary>
        private void GridSetting()
        {
            // SPromoID and Surcharge stay in the table but are hidden. The user edits only the
            // condition quantity, the content quantity and the discount.
            if (dgPromo.DataSource != null)
            {
                gvPromo.Columns["SPromoID"].Visible = false;
                gvPromo.Columns["Surcharge"].Visible = false;
                gvPromo.Columns["ConditionQuantity"].Caption = "数量(条件)";
                gvPromo.Columns["ContentQuantity"].Caption = "数量(内容)";
                gvPromo.Columns["Discount"].Caption = "折扣";
            }

            // Sorting is turned off so that the rows keep the order in which they were entered.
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
        /// Deletes the stored bill for the current user. The caller clears the screen afterwards.
        /// </summary>
        private void ButtonDeleteMethod()
        {
            SPromoEx.DeleteByID(_BillID, MainConsole.globalRegent.UserID);
            Common.Utility.ShowMessage("删除成功", "提示信息");
        }

        private void ButtonPostMethod()
        {
            SPromoEx.Post(_BillID, MainConsole.globalRegent.UserID);
            Common.Utility.ShowMessage("审核成功", "提示信息");
        }

        /// <summary>
        /// Saves the loaded data set again as a new bill, then offers to open the copy.
        /// </summary>
        private void ButtonCopyMethod()
        {
            // Copying is refused when no bill is loaded. It is also refused when the loaded bill's
            // operator is set and is not the current user; a bill with no operator can be copied.
            if (_BillID == string.Empty)
            {
                Common.Utility.ShowMessage("请选择需要复制的单据!", "提示");
                return;
            }
            else if (_DsMain != null && _DsMain.Tables[0].Rows.Count > 0 && (GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != MainConsole.globalRegent.UserID && GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != ""))
            {
                Common.Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
                return;
            }

            // The copy sends _DsMain as it was last loaded or saved, so unsaved edits on screen
            // are not part of it.
            if (XtraMessageBox.Show("确认复制当前单据吗?", "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // A false modify flag makes the save insert, and the returned id is the new bill's
                // number.
                string newBillID = SPromoEx.Save(_DsMain, false, promoMainInfo1.SPromoID, MainConsole.globalRegent.UserID);
                if (XtraMessageBox.Show("生成单据[" + newBillID + "],是否定位该单？", "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    _BillID = newBillID;
                    DisplayData(newBillID);
                    ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
                }
            }
        }


        /// <summary>
        /// Cancels the stored bill, then writes an operation-log entry that records this function,
        /// the cancel action and the bill id.
        /// </summary>
        private void ButtonCancelMethod()
        {
            SPromoEx.Cancel(_BillID, MainConsole.globalRegent.UserID);
            Common.Utility.ShowMessage("取消成功", "提示信息");

            Torvoza.Eip.BusinessCommon.RecordOperateLogData((short)0, "RentaNor.dll", "买满打折(按数量)", "取消", _BillID, "");
        }

        #endregion

        #region 按钮

        /// <summary>
        /// Handles one toolbar button by name. The return value is false when the user declines a
        /// confirmation or the save fails, and true in every other case.
        /// </summary>
        public override bool ButtonsClick(ButtonRegent button, EventArgs e)
        {
            bool result = true;
            // The base handler runs before the switch, for every button.
            base.ButtonsClick(button, e);
            switch (button.ButtonName)
            {
                // The bill id arrives in the event's ObjectRegent. The posted and cancelled flags
                // are passed to the toolbar only after the reload, so they describe this bill.
                case "Display":
                    _BillState = ObjectState.Select;
                    _BillID = (string)((ObjectEventArgs)e).ObjectRegent;
                    DisplayData(_BillID);
                    ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.Bottom]).IsCancel = _IsCancel;
                    ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
                    SetControlStatus(false);
                    break;
                // Editing is turned on before ClearUI, and the number is generated after it, so
                // the reset cannot wipe the new number.
                case "Add":
                    _BillState = ObjectState.Insert;
                    ((ShopButtonTools)this[ToolsPosition.Bottom]).IsReset = false;
                    SetControlStatus(true);
                    ClearUI();
                    // Takes the next free SPromoID in the SPromoEx table, using "S" as the prefix.
                    _BillID = Torvoza.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "");
                    promoMainInfo1.SPromoID = _BillID;
                    promoMainInfo1.SPromoExTypeID = Common.Utility.GetSPromoExTypeByID(SPromoTypeID);
                    HaveCustomerRight = true;
                    break;
                // _BillState is set first, because SetControlStatus enables the overlap button
                // only in the Modify state.
                case "Modify":
                    _BillState = ObjectState.Modify;
                    SetControlStatus(true);
                    ((ShopButtonTools)this[ToolsPosition.Bottom]).IsReset = false;
                    break;
                case "Delete":
                    // The default button is No, so pressing Enter in the box does not delete.
                    if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // The rights check comes after the confirmation, and it leaves the switch
                        // before anything is deleted.
                        if (!HaveCustomerRight)
                        {
                            Common.Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                            break;
                        }

                        ((ShopButtonTools)this[ToolsPosition.Bottom]).IsReset = true;
                        ((BillOperateEventArgs)e).BillID = _BillID;
                        ButtonDeleteMethod();
                        ClearUI();
                    }
                    else
                    {
                        result = false;
                    }
                    break;
                // After posting, the bill is reloaded so that _IsPosted and the post date come
                // from the stored bill before the toolbar is updated.
                case "Post":
                    if (XtraMessageBox.Show("请确认是否审核", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Common.Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                            break;
                        }

                        ButtonPostMethod();
                        txtIsPostedTag.Text = "审核";
                        txtIsPostedTag.ForeColor = System.Drawing.Color.Red;
                        txtIsPostedTag.Properties.Appearance.BorderColor = System.Drawing.Color.Red;

                        // The reload sets the tag again from the stored Posted flag, so the tag
                        // shows what was saved.
                        DisplayData(_BillID);

                        ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
                    }
                    else
                    {
                        result = false;
                    }
                    break;
                // The state and the toolbar change only when the save succeeds. A failed check
                // leaves the bill open for editing.
                case "Save":
                    result = ButtionSaveMethod();
                    if (result)
                    {
                        XtraMessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _BillState = ObjectState.Select;
                        SetControlStatus(false);
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
                    }
                    break;
                // Discards the edits by reloading the bill whose number is in the main info
                // control. For an unsaved new bill, that is the number generated on Add.
                case "Reset":
                    if (XtraMessageBox.Show("请确认是否撤消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        _BillState = ObjectState.Select;
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).IsReset = true;
                        // Reloading also recomputes HaveCustomerRight for this id.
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
                // On confirmation, the bill is cancelled and reloaded, and the toolbar gets the
                // new posted and cancelled flags.
                case "Cancel":
                    if (XtraMessageBox.Show("请确认是否取消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Common.Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                            break;
                        }

                        ButtonCancelMethod();
                        DisplayData(_BillID);

                        ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).IsCancel = _IsCancel;
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
                        // The tag is set to red "取消" after the reload, so it shows cancelled
                        // whatever the reload displayed.
                        txtIsCancelTag.Text = "取消";
                        txtIsCancelTag.ForeColor = System.Drawing.Color.Red;
                        txtIsCancelTag.Properties.Appearance.BorderColor = System.Drawing.Color.Red;

                    }
                    break;
                // Closes the console form that hosts this work area.
                case "Close":
                    (MainConsole as Form).Close();
                    break;
                case "Copy":
                    ButtonCopyMethod();
                    break;
                default:
                    break;
            }
            return result;
        }
        #endregion
        #region  其他
        /// <summary>
        /// Marks every key passed down from the console as not handled by this work area.
        /// </summary>
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            e.Handled = false;
        }
        #endregion
       
        #region 决定窗体显示的特性
        public static AreaWorkBase MyAreaWorkBase = null;
        #endregion

        /// <summary>
        /// Down on the last row, or on an empty grid, appends a row while editing is on. Delete
        /// removes the focused row after the user confirms.
        /// </summary>
        private void gvPromo_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Down)
            {
                // PostEditor commits the value being typed before the new row is added.
                if (gvPromo.OptionsBehavior.Editable && (gvPromo.FocusedRowHandle == gvPromo.RowCount - 1 || gvPromo.RowCount == 0))
                {
                    gvPromo.PostEditor();
                    gvPromo.AddNewRow();
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Nothing happens on an empty grid or in view mode.
                if (gvPromo.RowCount == 0)
                    return;
                if (!gvPromo.OptionsBehavior.Editable)
                    return;
                if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    gvPromo.DeleteRow(gvPromo.FocusedRowHandle);
                }
            }
        }

        /// <summary>
        /// A new row starts with every numeric cell at 0, so a row left unfilled fails
        /// checkPromoMathod at save time.
        /// </summary>
        private void gvPromo_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            gvPromo.SetRowCellValue(e.RowHandle, "ConditionQuantity", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "ContentQuantity", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "Discount", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "Surcharge", 0);
        }

        /// <summary>
        /// Rejects a grid edit when the helper finds the edited value already present in the
        /// ConditionQuantity column. This keeps a single discount row per quantity threshold.
        /// </summary>
        private void gvPromo_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (!e.Valid)
                return;

            string value = Convert.ToString(e.Value);
            // An edit already marked invalid returns earlier, so this check only runs on values
            // that passed the editor's own validation.
            bool existSame = Common.Utility.IsExistsSameRecord(dgPromo, gvPromo, "ConditionQuantity", value);
            if (existSame)
            {
                e.Valid = false;
                e.ErrorText = "数量(条件)不能重复,请检查！";
            }
        }

        /// <summary>
        /// Opens the overlap dialog with the current promotion id and the data set's overlap table,
        /// which the overlap grid is bound to.
        /// </summary>
        private void btnRepeat_Click(object sender, EventArgs e)
        {
            FormGetOverlap frm = new FormGetOverlap(promoMainInfo1.SPromoID, _DsMain.Tables["SPromoExOverlap"]);
            frm.ShowDialog();
        }

        /// <summary>
        /// Switching to the promotion-method tab is cancelled when the loaded bill failed the
        /// shop-rights check.
        /// </summary>
        private void tabControlRegent1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (e.Page.Equals(tabPromo))
            {
                if (!HaveCustomerRight)
                {
                    Common.Utility.ShowMessage("店铺权限不足，不允许查看!", "提示");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// State for dragging the top edge of the tab control. The flag is on between a left press
        /// and its release, and y holds the Y value recorded at the press.
        /// </summary>
        bool IsRestSize = false;
        int y = 0;
        /// <summary>
        /// A left press starts a drag and records where it began.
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
        /// While dragging, the tab control grows by the distance the cursor moves up and its top
        /// moves up by the same amount, so its bottom edge stays in place. For example, pressing at
        /// y = 10 and moving to 4 adds 6 pixels of height and raises the top by 6.
        /// </summary>
        private void tabControlRegent1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && IsRestSize)
            {
                // The move is applied only if the new height stays above 25 and the new top stays
                // below Y = 50, which keeps the tab strip visible and below the header area.
                if (25 < tabControlRegent1.Height + y - e.Y && tabControlRegent1.Location.Y + e.Y - y > 50)
                {
                    tabControlRegent1.Height += y - e.Y;
                    tabControlRegent1.Location.Offset(0, e.Y - y);
                    tabControlRegent1.Location = new System.Drawing.Point(0, tabControlRegent1.Location.Y + e.Y - y);
                }
                // The anchor stays at the press point, because the control moves with the cursor
                // and the cursor stays at that point relative to the control.
            }
        }

        /// <summary>
        /// Releasing the left button ends the drag, so later moves without a press leave the layout
        /// alone.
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
