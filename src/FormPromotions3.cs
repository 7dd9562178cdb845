/*
 * Lets a user find, view, create, edit, copy, approve, cancel and delete promotion bills of type
 * "3" inside a console frame, with a lookup grid on the left and a button bar on top. Toolbar
 * clicks arrive through ButtonsClick, which switches _BillState and calls SetControlStatus to lock
 * or unlock the editors. All bill data lives in the DataSet _DsMain loaded by DisplayData from
 * SPromoEx.SelectByID, and the child controls and grids are bound directly to its tables. On save,
 * SetBillData writes the master row and the option rows back into that same DataSet before
 * SPromoEx.Save sends it. DisplayData must run before GridSetting, because the grid columns exist
 * only once the grids are bound.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using Dorvitec.Windows;
using Dorvitec.Generic;
using Regentsoft.Fgs.Agent;
using Dorvitec.Generic.WsPosModule;
using Dorvitec.Pos;
using Dorvitec.Tools;
using Dorvitec.Common.Database;
using Dorvitec.Common;
using Dorvitec.Generic.WsReport;
using Dorvitec.Generic.WsRetailResource;
using Dorvitec.Generic.WsPermission;
using Dorvitec.Generic.WsRetailFrame;
using WsDorvitecModule = Dorvitec.Generic.WsDorvitecModule;

namespace RentaNor
{
    public partial class FormPromotions3 : AreaWorkBase
    {
        #region 构造方法
        /// <summary>
        /// Number of the bill currently shown; it is the key passed to Post, Cancel, Delete and
        /// DisplayData, and the SPromoID written into every option row by SetBillData.
        /// </summary>
        private string _BillID = ""; //单号

        /// <summary>
        /// Opens the work area with no bill selected; the lookup list stays empty until the user
        /// runs a search.
        /// </summary>
        public FormPromotions3(FormConsoleBase parentForm)
        {
            InitializeComponent();
            this.MainConsole = parentForm;
            // Must come before SetControlStatus, which sets _FindTools.Enabled on the lookup grid
            // that this call creates.
            this.LoadThisWorkToFrame(); //加工具栏
            SetControlStatus(false);
        }

        /// <summary>
        /// Opens the work area on a given bill; the number is only stored here and is loaded in
        /// FormPromotions3_Load, after the controls have been built.
        /// </summary>
        public FormPromotions3(FormConsoleBase parentForm, string handleBill)
        {
            _handleBill = handleBill;
            InitializeComponent();
            this.MainConsole = parentForm;
            this.LoadThisWorkToFrame(); //加工具栏
            SetControlStatus(false);
        }
        #endregion

        #region 加载工具栏
        /// <summary>
        /// 加工具条
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            DevExpress.Utils.WaitDialogForm dlg = null;
            try
            {
                // The language is taken from the console before any tools are created.
                this.Language = this.MainConsole.globalDorvitec.LanguageID;
                this.ClearWorkTools();
                // Replaces any earlier tool panels with a left lookup grid for this module's
                // bills; its FocusedRowChanged event is what opens the search dialog.
                _FindTools = new LookupGridTools(this, ModuleID);
                _FindTools.WorkType = ShopWorkType.SpromoExCommodity;
                this[ToolsPosition.Left] = _FindTools;
                ((LookupGridTools)this[ToolsPosition.Left]).FocusedRowChanged += new EventHandler<ObjectEventArgs>(LookupGridTools_FocusedRowChanged);

                this[ToolsPosition.Top] = new ShopButtonTools(this, ModuleID);
                ShopButtonTools newTools = (ShopButtonTools)this[ToolsPosition.Top];
                newTools.ShowExportButton = false;
                newTools.ShowImportButton = false;
                newTools.ShowPrintButton = false;
                newTools.ShowBarcodeButton = false;
                // The cancel button appears only when the user holds the "SpromoExUndoAction"
                // right; export, import, print and barcode stay hidden and copy is always shown.
                if (GlobalDorvitec.GlobalDorvitecObject.RightListObject.IsHaveModuleRight("SpromoExUndoAction"))
                    newTools.ShowCancelButton = true;
                else
                    newTools.ShowCancelButton = false;
                newTools.ShowCopyButton = true;
                this.LoadWorkTools();
            }
            catch (Exception ex)
            {
                // A failure while building the toolbars is shown to the user and swallowed, so the
                // constructor still goes on to SetControlStatus.
                ExceptionManager.ShowMessage(ex.Message, this.Text, ex.ToString());
            }
            finally
            {
                if (dlg != null)
                    dlg.Close();
                dlg = null;
            }
        }

        /// <summary>
        /// Opens the search dialog limited to promotion type "3" and, on OK, refills the lookup
        /// grid with the bills that SPromoEx.Find returns for the chosen filter.
        /// </summary>
        private void LookupGridTools_FocusedRowChanged(object sender, ObjectEventArgs e)
        {
            FindPromo search = new FindPromo(MainConsole.globalDorvitec);
            search.Type = SPromoTypeID;
            if (search.ShowDialog() == DialogResult.OK)
            {
                DataTable dt = SPromoEx.Find(search.FilterTable);
                DataTable dataTable = _FindTools.DataSource;
                // Old rows are cleared before the refill, so the list holds only the latest search
                // result; a cancelled dialog leaves the list as it was.
                dataTable.Rows.Clear();

                foreach (DataRow row in dt.Rows)
                {
                    DataRow newRow = dataTable.NewRow();
                    newRow["Bill"] = row["SPromoID"];
                    newRow["Posted"] = row["Posted"];
                    // Convert.ToDateTime throws on DBNull, so every found row needs SPromo_Date,
                    // TakeEffectDate and LapseDate; each is shown as year-month-day text without
                    // time.
                    newRow["Date"] = Convert.ToDateTime(row["SPromo_Date"]).ToString("yyyy-MM-dd");
                    newRow["Remark"] = row["Remark"];
                    newRow["Description"] = row["Description"];
                    newRow["SPromoTypeName"] = row["SPromoTypeName"];
                    newRow["Cancel"] = row["Cancel"];
                    newRow["TakeEffectDate"] = Convert.ToDateTime(row["TakeEffectDate"]).ToString("yyyy-MM-dd");
                    newRow["LapseDate"] = Convert.ToDateTime(row["LapseDate"]).ToString("yyyy-MM-dd");
                    dataTable.Rows.Add(newRow);
                }
                // The refilled table is assigned back so the lookup tools receive the new rows.
                _FindTools.DataSource = dataTable;
            }
        }

        #endregion

        #region 全局变量
        public static AreaWorkBase MyAreaWorkBase = null;
        /// <summary>
        /// Module key handed to both toolbars.
        /// </summary>
        private const string ModuleID = "SpromoFreeAfterBuyForGoods";    // 模式编号
        /// <summary>
        /// Promotion type written into every saved master row, passed to the search dialog and used
        /// to look up the type name for a new bill.
        /// </summary>
        private const string SPromoTypeID = "3";
        private Dorvitec.Generic.WsDorvitecGeneric.Customer[] _Customers = null;    // 店铺数组
        WebServiceDorvitecGeneric wsDorvitecGeneric = new WebServiceDorvitecGeneric();

        private LookupGridTools _FindTools;
        /// <summary>
        /// Tables of the shown bill as returned by SPromoEx.SelectByID; DisplayData replaces the
        /// whole set, and each editor on the form is bound to one of its tables.
        /// </summary>
        private DataSet _DsMain = null;
        /// <summary>
        /// Read from the master row in DisplayData and handed to the button bar, which chooses the
        /// active buttons from them; the same flags drive the status tags.
        /// </summary>
        private bool _IsPosted = false;
        private bool _IsCancel = false;

        private DataSet _MasterData = new DataSet(); //取数据使用

        /// <summary>
        /// 店铺权限，默认是true
        /// </summary>
        private bool HaveCustomerRight = true;

        /// <summary>
        /// Bill number given to the second constructor; an empty string means the form opens with
        /// nothing loaded.
        /// </summary>
        private string _handleBill = "";
        /// <summary>
        /// Vertical mouse position, relative to the tab control, captured on a left press;
        /// MouseMove measures the drag distance from it.
        /// </summary>
        private int y;
        /// <summary>
        /// True only between a left press and its release on the tab control, so moving the mouse
        /// without a press does not resize.
        /// </summary>
        private bool IsRestSize = false;
        #endregion

        /// <summary>
        /// Loads an empty bill to bind the grids, names the grid columns, blanks and locks the
        /// editors, then loads the bill passed to the constructor if there is one.
        /// </summary>
        private void FormPromotions3_Load(object sender, EventArgs e)
        {
            // Loading id "" still returns the table structure, so dgPromo and dgRepeat get a
            // DataSource and GridSetting can find their columns.
            this.DisplayData(""); //加载固定值
            GridSetting();
            ClearUI();
            SetControlStatus(false);
            // When a bill was given, it is loaded and the button bar is put into its normal state
            // using the loaded posted flag.
            if (_handleBill != "")
            {
                _BillID = _handleBill;
                this.DisplayData(_handleBill);
                ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
                ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
            }
        }

        #region 方法

        /// <summary>
        /// Returns every editor to its blank new-bill look and both status tags to blue "not
        /// approved" and "not cancelled".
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
            chkSuperposeDiscountTicket.Checked = false;
            if (_DsMain != null)
            {
                // Only the promotion-method and overlap tables are emptied directly, and only once
                // a bill set has been loaded.
                _DsMain.Tables["SPromoExOverlap"].Rows.Clear();
                _DsMain.Tables["SPromoExSpType3"].Rows.Clear();
            }
            //促销类型已经在主控制面板对应位置显示
            _IsPosted = false;
            _IsCancel = false;
            // Index 0 selects the first price-type entry.
            cboxPrictType.SelectedIndex = 0;
            txtIsPostedTag.Text = "未审核";
            txtIsPostedTag.ForeColor = Color.Blue;
            txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;
            txtIsCancelTag.Text = "未取消";
            txtIsCancelTag.ForeColor = Color.Blue;
            txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;
        }

        /// <summary>
        /// Locks or unlocks all editors together; the lookup grid gets the opposite value, so
        /// another bill cannot be picked while one is being edited.
        /// </summary>
        private void SetControlStatus(bool enabled)
        {
            promoOptions1.Enabled = enabled;
            promoMainInfo1.Enabled = enabled;
            promoCustomerCondition1.SetControlStatus(enabled);
            promoGoodsCondition1.SetControlStatus(enabled);
            promoGoodsCondition2.SetControlStatus(enabled);
            promoVIPCondition1.SetControlStatus(enabled);
            chkManualOption.Enabled = enabled;
            gvPromo.OptionsBehavior.Editable = enabled;
            chkLoopCalculate.Enabled = enabled;
            cboxPrictType.Enabled = enabled;

            chkOverlayAll.Enabled = enabled;
            chkSuperposeDiscountTicket.Enabled = enabled;
            // The overlap button follows _BillState rather than enabled, so callers must set
            // _BillState before calling; it is on only while an existing bill is being modified.
            if (this._BillState == WsDorvitecModule.ObjectState.Modify)
                btnRepeat.Enabled = true;
            else
                btnRepeat.Enabled = false;

            _FindTools.Enabled = !enabled;
        }

        /// <summary>
        /// Validates, builds the master and option rows, checks store rights, saves and reloads the
        /// bill; returns false whenever any step stops the save.
        /// </summary>
        private bool ButtionSaveMethod()
        {
            if (!CheckSaveData())
                return false;
            
            // SetBillData runs first so _DsMain already holds the master and option rows when the
            // rights check and the save read it.
            SetBillData(_DsMain);

            //店铺权限控制
            DataTable dt = _DsMain.Tables["SPromoExCustomer"].Copy();
            // The copy gets its own DataSet because a DataTable can belong to only one DataSet at
            // a time; the rights check therefore receives just the store list.
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            if (!SPromoEx.CheckCustomerRight(MainConsole.globalDorvitec.UserID, ds))
            {
                Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
                return false;
            }
            bool isUpdate = false;
            // Modify updates the existing bill; any other state saves a new one.
            if (this._BillState == WsDorvitecModule.ObjectState.Modify)
                isUpdate = true;
            // Save returns the stored bill number, which replaces _BillID and the shown number,
            // and the reload makes the form show what the server actually kept.
            _BillID = SPromoEx.Save(_DsMain, isUpdate, promoMainInfo1.SPromoID, MainConsole.globalDorvitec.UserID);
            promoMainInfo1.SPromoID = _BillID;
            DisplayData(_BillID);
            return true;
        }

        /// <summary>
        /// Hard checks run first and stop the save with a message. Then four soft checks each ask
        /// whether an empty list means "all"; answering No jumps to the matching tab (0 stores, 1
        /// goods condition, 2 goods content, 4 VIP) and stops.
        /// </summary>
        private bool CheckSaveData()
        {
            // Date type 2 needs at least one selected year, one month and one day.
            if (promoMainInfo1.SpDateType == 2)
            {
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
            }
            // Equal dates pass; only a lapse date before the effective date fails.
            if (promoMainInfo1.TakeEffectDate > promoMainInfo1.LapseDate)
            {
                Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }
            // Allowed range is above 0 up to 1: 0.85 and 1 pass, 0 and 1.2 fail.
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
            // Index 3 is the promotion-method tab.
            if (!checkPromoMathod())
            {
                Utility.ShowMessage("请设置促销方式的促销金额和促销数量", "数据检查");
                tabControlDorvitec1.SelectedTabPageIndex = 3;
                return false;
            }
            if (!checkCustomer())
            {
                // In agent mode a store list is mandatory; otherwise an empty list may stand for
                // all stores after the user confirms.
                if (!GlobalDorvitec.IsAgentMode)
                {
                    if (Utility.ShowMessage("没有选择促销店铺，是否按所有店铺进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        tabControlDorvitec1.SelectedTabPageIndex = 0;
                        return false;
                    }
                }
                else { Utility.ShowMessage("请选择促销店铺", ""); tabControlDorvitec1.SelectedTabPageIndex = 0; return false; }
            }
            if (!checkGoodsCondition())
            {
                if (Utility.ShowMessage("没有选择促销货品条件，是否按所有货品进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlDorvitec1.SelectedTabPageIndex = 1;
                    return false;
                }
            }
            if (!checkGoodsContent())
            {
                if (Utility.ShowMessage("没有选择促销货品内容，是否按所有货品内容促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlDorvitec1.SelectedTabPageIndex = 2;
                    return false;
                }
            }
            if (!checkVip())
            {
                if (Utility.ShowMessage("没有选择VIP，是否按所有VIP促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlDorvitec1.SelectedTabPageIndex = 4;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// /检查促销方式是否有数据
        /// </summary>
        /// <returns></returns>
        private bool checkPromoMathod()
        {
            // dgPromo is bound to SPromoExSpType3, so this reads the rows as edited; an empty or
            // missing table fails the check.
            DataTable dt = (DataTable)dgPromo.DataSource;
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }
            decimal conditionAmount = 0;
            decimal promoQuantity = 0;
            foreach (DataRow row in dt.Rows)
            {
                // Deleted rows are skipped because reading the values of a deleted DataRow throws.
                if (row.RowState == DataRowState.Deleted)
                    continue;
                conditionAmount = GenericObject.ConvertToDecimal(row["ConditionAmount"]);
                promoQuantity = GenericObject.ConvertToDecimal(row["SPromoQuantity"]);
                // Each live row needs a non-zero amount and quantity: 500 with quantity 1 passes,
                // 500 with 0 fails; new rows start at 0 from gvPromo_InitNewRow, so each one must
                // be filled in.
                if (conditionAmount == 0 || promoQuantity == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// This and the next three checks each report only whether their table in _DsMain has at
        /// least one row.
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
            DataTable dt = _DsMain.Tables["SPromoExGoodsCondition"];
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
        /// Rebuilds the single master row from the main-info control and replaces all option rows
        /// in SPromoExProp with the current editor values.
        /// </summary>
        private void SetBillData(DataSet ds)
        {
            // Cleared first so the master table always ends with exactly one row.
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

            //促销参数
            ds.Tables["SPromoExProp"].Rows.Clear();

            // propvalue and propname are paired by index, so both arrays must keep the same length
            // and order; DisplayData reads each option back by the name stored here.
            bool[] propvalue = {
                                   promoOptions1.CantExchange,
                                   promoOptions1.CantUseValueCard,
                                   promoOptions1.OnlyVip,
                                   promoOptions1.VipNotDiscount,
                                   promoOptions1.VipNotIntegral,
                                   chkLoopCalculate.Checked,
                                   chkManualOption.Checked,
                                   chkOverlayAll.Checked,
                                   chkSuperposeDiscountTicket.Checked
                               };
            string[] propname = {
                                    "CantExchange",
                                    "CantUseValueCard",
                                    "OnlyVip",
                                    "VipNotDiscount",
                                    "VipNotIntegral",
                                    "LoopCalculate",
                                    "IsManual",
                                    "OverlayAll",
                                    "SuperposeDiscountTicket"
                                };
            // Each flag becomes its own row with Value "1" or "0"; nine flags, one PriceType row
            // and three integer rows leave 13 rows in SPromoExProp.
            for (int i = 0; i < propvalue.Length; i++)
            {
                DataRow newRow;
                newRow = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(newRow);
                // Option rows take _BillID while the master row takes promoMainInfo1.SPromoID; the
                // Add button sets both to the same new number.
                newRow["SPromoID"] = _BillID;
                newRow["Name"] = propname[i];
                newRow["Value"] = propvalue[i] ? "1" : "0";
            }

            //价格计算类型PriceType ，通过促销参数保存
            DataRow newRow1 = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(newRow1);
            newRow1["SPromoID"] = _BillID;
            newRow1["Name"] = "PriceType";
            // Stored as the combo index, which DisplayData restores through SelectedIndex.
            newRow1["Value"] = cboxPrictType.SelectedIndex;

            int[] propvalue2 = { promoMainInfo1.SpDateType, promoGoodsCondition1.GroupType, promoGoodsCondition2.GroupType };
            string[] propname2 = { "SpDateType", "GoodsConditionGroupType", "GoodsContentGroupType" };

            for (int i = 0; i < propvalue2.Length; i++)
            {
                DataRow newRow;
                newRow = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(newRow);
                newRow["SPromoID"] = _BillID;
                newRow["Name"] = propname2[i];
                newRow["Value"] = propvalue2[i];
            }
        }

        /// <summary>
        /// Fetches the bill's tables, fills the main info from the master row, restores every
        /// option by name from SPromoExProp, rebinds each editor and grid to its table and recolors
        /// the status tags.
        /// </summary>
        private void DisplayData(string id)
        {
            // The whole DataSet is replaced, so every binding below is pointed at the new tables.
            _DsMain = SPromoEx.SelectByID(id);
            if (tabControlDorvitec1.SelectedTabPageIndex != 0)
            {
                // A freshly loaded bill always opens on the store tab.
                tabControlDorvitec1.SelectedTabPageIndex = 0;
            }
            // The store right is worked out per bill and kept; it gates delete, approve, cancel
            // and the promotion-method tab.
            HaveCustomerRight = SPromoEx.CheckCustomerRight(MainConsole.globalDorvitec.UserID, id);
            // Table 0 is the master; with no row, for example for id "", the editors are cleared
            // instead.
            if (_DsMain.Tables[0].Rows.Count > 0)
            {
                DataRow dr = _DsMain.Tables[0].Rows[0];
                string typeid = GenericObject.ConvertToString(dr["SPromoTypeID"]);
                promoMainInfo1.SPromoExTypeID = Utility.GetSPromoExTypeByID(typeid);
                promoMainInfo1.SPromoID = GenericObject.ConvertToString(dr["SPromoID"]);
                promoMainInfo1.Description = GenericObject.ConvertToString(dr["Description"]);
                promoMainInfo1.Manual_ID = GenericObject.ConvertToString(dr["Manual_ID"]);
                promoMainInfo1.Remark = GenericObject.ConvertToString(dr["Remark"]);
                promoMainInfo1.SPromo_Date = Convert.ToDateTime(dr["SPromo_Date"]);
                promoMainInfo1.TakeEffectDate = Convert.ToDateTime(dr["TakeEffectDate"]);
                promoMainInfo1.LapseDate = Convert.ToDateTime(dr["LapseDate"]);
                promoMainInfo1.BalanceDiscount = GenericObject.ConvertToDecimal(dr["BalanceDiscount"]);
                promoMainInfo1.Exclusive = GenericObject.ConvertToBoolean(dr["Exclusive"]);
                promoMainInfo1.Priority = GenericObject.ConvertToString(dr["Priority"]);
                _IsPosted = GenericObject.ConvertToBoolean(dr["Posted"]);
                _IsCancel = GenericObject.ConvertToBoolean(dr["Cancel"]);
                Utility.ShowOperator(showDataControl1, dr);
            }
            else
            {
                ClearUI();
            }
            // Overwrites the type text set from the master row with the console's caption.
            promoMainInfo1.SPromoExTypeID = MainConsole.Text;
            promoMainInfo1.YearDataSource = _DsMain.Tables["SPromoExYear"];
            promoMainInfo1.MonthDataSource = _DsMain.Tables["SPromoExMonth"];
            promoMainInfo1.DayDataSource = _DsMain.Tables["SPromoExDay"];
            promoMainInfo1.WeekDataSource = _DsMain.Tables["SPromoExWeek"];
            promoMainInfo1.TimeDataSource = _DsMain.Tables["SPromoExTime"];
            // Each option is found by its name in SPromoExProp and converted to the control's
            // type.
            promoMainInfo1.SpDateType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SpDateType"));
            promoOptions1.CantExchange = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantExchange"));
            promoOptions1.CantUseValueCard = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantUseValueCard"));
            promoOptions1.OnlyVip = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OnlyVip"));
            promoOptions1.VipNotDiscount = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotDiscount"));
            promoOptions1.VipNotIntegral = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotIntegral"));
            chkLoopCalculate.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "LoopCalculate"));
            chkManualOption.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "IsManual"));
            cboxPrictType.SelectedIndex= GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "PriceType"));
            chkOverlayAll.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OverlayAll"));
            chkSuperposeDiscountTicket.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SuperposeDiscountTicket"));
            promoCustomerCondition1.DataSource = _DsMain.Tables["SPromoExCustomer"];
            promoGoodsCondition1.DataSource = _DsMain.Tables["SPromoExGoodsCondition"];
            promoGoodsCondition1.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsConditionGroupType"));
            promoGoodsCondition2.DataSource = _DsMain.Tables["SPromoExGoodsContent"];
            promoGoodsCondition2.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsContentGroupType"));
            dgPromo.DataSource = _DsMain.Tables["SPromoExSpType3"];
            promoVIPCondition1.DataSource = _DsMain.Tables["SPromoExVip"];
            // Approved bills show a red tag, others blue; the cancel tag below follows the same
            // rule.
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
            // The overlap grid is bound to the reloaded overlap table last.
            dgRepeat.DataSource = _DsMain.Tables["SPromoExOverlap"];
        }

        /// <summary>
        /// 表格设置(GridView)   
        /// </summary>
        private void GridSetting()
        {
            //促销次数表

            if (dgPromo.DataSource != null)
            {
                // Columns exist only once the grid is bound, hence the null check around the
                // captions.
                gvPromo.Columns["SPromoID"].Visible = false;
                gvPromo.Columns["ConditionAmount"].Caption = "促销金额";
                gvPromo.Columns["Surcharge"].Caption = "附加金额";
                gvPromo.Columns["SPromoQuantity"].Caption = "促销数量";
            }
            // Sorting is turned off even without data, so rows always show in table order.
            gvPromo.OptionsCustomization.AllowSort = false;

            //叠加表

            if (dgRepeat.DataSource != null)
            {
                // The overlap grid hides its raw ids and captions the remaining columns.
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
        /// Deletes the current bill on the server under the current user, then confirms.
        /// </summary>
        private void ButtonDeleteMethod()
        {
            SPromoEx.DeleteByID(_BillID, MainConsole.globalDorvitec.UserID);
            Utility.ShowMessage("删除成功", "提示信息");
        }

        /// <summary>
        /// Approves the current bill on the server under the current user, then confirms.
        /// </summary>
        private void ButtonPostMethod()
        {
            SPromoEx.Post(_BillID, MainConsole.globalDorvitec.UserID);
            Utility.ShowMessage("审核成功", "提示信息");
        }

        private void ButtonCopyMethod()
        {
            // A copy needs a loaded bill number.
            if (_BillID == string.Empty)
            {
                Utility.ShowMessage("请选择需要复制的单据!", "提示");
            }
            else
            {
                // Only the creator may copy: the operator is compared ignoring case, so "admin"
                // matches "ADMIN", and a blank operator lets anyone copy.
                if (_DsMain != null && _DsMain.Tables[0].Rows.Count > 0)
                    if (GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]).ToUpper() != MainConsole.globalDorvitec.UserID.ToUpper() && GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != "")
                    {
                        Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
                        return;
                    }
                if (XtraMessageBox.Show("确认复制当前单据吗?", "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // isUpdate is false, so the loaded DataSet is saved as a new bill and the
                    // returned number belongs to the copy.
                    string billId = SPromoEx.Save(_DsMain, false, promoMainInfo1.SPromoID, MainConsole.globalDorvitec.UserID);
                    if (XtraMessageBox.Show(string.Format("生成单据[{0}],是否定位该单？", billId), "询问",
                                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // If the user declines, the form keeps showing the source bill.
                        _BillID = billId;
                        DisplayData(billId);
                        ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
                    }
                }
            }
        }

        //取消
        private void ButtonCancelMethod()
        {
            // Cancels the current bill on the server, confirms, then writes an operation-log entry
            // with the bill number.
            SPromoEx.Cancel(_BillID, MainConsole.globalDorvitec.UserID);
            Utility.ShowMessage("取消成功", "提示信息");
            Regentsoft.Eip.BusinessCommon.RecordOperateLogData(0, "RentaNor.dll", "买满赠送(按货品)", "取消", _BillID, "");
        }

        #endregion

        #region 重载方法

        /// <summary>
        /// Runs the base handling, then acts on the button name; returns false when the user
        /// declines a confirmation or the save fails.
        /// </summary>
        public override bool ButtonsClick(ButtonDorvitec button, EventArgs e)
        {
            bool executed = true;
            base.ButtonsClick(button, e);
            switch (button.ButtonName)
            {
                case "Display":
                    // Display loads the chosen bill read-only and refreshes the button bar's
                    // posted and cancel flags.
                    base._BillState = WsDorvitecModule.ObjectState.Query;
                    // For Display, the bill number arrives in the event args' ObjectDorvitec.
                    _BillID = (string)((ObjectEventArgs)e).ObjectDorvitec;
                    DisplayData(_BillID);
                    ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.Top]).IsCancel = _IsCancel;
                    ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
                    SetControlStatus(false);
                    break;
                case "Add":
                    // The state is set before SetControlStatus so the overlap button stays off;
                    // ClearUI then blanks the unlocked editors.
                    base._BillState = WsDorvitecModule.ObjectState.Add;
                    ((ShopButtonTools)this[ToolsPosition.Top]).IsReset = false;
                    SetControlStatus(true);
                    ClearUI();
                    _BillID = Regentsoft.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "");
                    promoMainInfo1.SPromoID = _BillID;
                    promoMainInfo1.SPromoExTypeID = Utility.GetSPromoExTypeByID(SPromoTypeID);
                    // A new bill has no stores yet, so the store right is granted until it is
                    // saved and reloaded.
                    HaveCustomerRight = true;
                    break;
                case "Modify":
                    // Setting Modify before SetControlStatus is what turns the overlap button on.
                    base._BillState = WsDorvitecModule.ObjectState.Modify;
                    SetControlStatus(true);
                    ((ShopButtonTools)this[ToolsPosition.Top]).IsReset = false;
                    break;
                case "Delete":
                    if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // This break leaves the switch with executed still true.
                        if (!HaveCustomerRight)
                        {
                            Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                            break;
                        }
                        ((ShopButtonTools)this[ToolsPosition.Top]).IsReset = true;
                        ((BillOperateEventArgs)e).BillID = _BillID;
                        ButtonDeleteMethod();
                        ClearUI();
                    }
                    else
                        executed = false;
                    break;
                case "Post":
                    if (XtraMessageBox.Show("请确认是否审核", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                            break;
                        }
                        ButtonPostMethod();
                        // The tag is set red at once; the reload below then takes the posted flag
                        // from the server.
                        txtIsPostedTag.Text = "审核";
                        txtIsPostedTag.ForeColor = Color.Red;
                        txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;
                        DisplayData(_BillID);
                        ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
                    }
                    else
                        executed = false;
                    break;
                case "Save":
                    executed = ButtionSaveMethod();
                    if (executed)
                    {
                        XtraMessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Query is set before SetControlStatus so the overlap button turns off
                        // again.
                        base._BillState = WsDorvitecModule.ObjectState.Query;
                        SetControlStatus(false);
                        ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
                    }
                    break;
                case "Reset":
                    if (XtraMessageBox.Show("请确认是否撤消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        base._BillState = WsDorvitecModule.ObjectState.Query;
                        ((ShopButtonTools)this[ToolsPosition.Top]).IsReset = true;
                        // Reloads by the shown number, discarding unsaved edits; an unsaved new
                        // bill finds no master row and so clears the form.
                        DisplayData(promoMainInfo1.SPromoID);
                        SetControlStatus(false);
                    }
                    else
                        executed = false;
                    break;
                case "Print":

                    break;
                case "Cancel":
                    if (XtraMessageBox.Show("请确认是否取消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                            break;
                        }
                        ButtonCancelMethod();
                        DisplayData(_BillID);
                        ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Top]).IsCancel = _IsCancel;
                        ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
                        txtIsCancelTag.Text = "取消";
                        txtIsCancelTag.ForeColor = Color.Red;
                        txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
                    }
                    break;
                case "Close":
                    // Close shuts the whole console that hosts this work area.
                    MainConsole.Close();
                    break;
                case "Copy":
                    ButtonCopyMethod();
                    break;
            }
            return executed;
        }

        /// <summary>
        /// Key presses from the console are marked unhandled here.
        /// </summary>
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            e.Handled = false;
        }

        #endregion

        #region 控件方法
        /// <summary>
        /// 促销次数表按上下键处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvPromo_KeyDown(object sender, KeyEventArgs e)
        {
            // Down on the last row, or in an empty grid, commits the open editor and appends a
            // row; with 3 rows this happens when the focused handle is 2.
            if (e.KeyCode == Keys.Down)
            {
                if (gvPromo.OptionsBehavior.Editable == false)
                {
                    return;
                }
                if (((GridView)dgPromo.MainView).FocusedRowHandle == ((GridView)dgPromo.MainView).RowCount - 1 || ((GridView)dgPromo.MainView).RowCount == 0)
                {
                    gvPromo.PostEditor();
                    ((GridView)dgPromo.MainView).AddNewRow();
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete does nothing when the grid is empty or read-only, and otherwise removes
                // the focused row after confirmation.
                if (((GridView)dgPromo.MainView).RowCount == 0)
                {
                    return;
                }
                if (gvPromo.OptionsBehavior.Editable == false)
                {
                    return;
                }
                if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    ((GridView)dgPromo.MainView).DeleteRow(((GridView)dgPromo.MainView).FocusedRowHandle);
                }
            }
        }

        //新加行默认值
        private void gvPromo_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // New rows start at 0, which checkPromoMathod rejects until amount and quantity are
            // filled in.
            gvPromo.SetRowCellValue(e.RowHandle, "ConditionAmount", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "Surcharge", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "SPromoQuantity", 0);
        }

        //编辑值验证
        private void gvPromo_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // An editor value already rejected is left as it is.
            if (!e.Valid)
            {
                return;
            }
            string s = Convert.ToString(e.Value);
            // Asks Utility.IsExistsSameRecord whether the edited value repeats the ConditionAmount
            // and Surcharge pair of another row; if so the edit is rejected with the error text.
            bool b = Utility.IsExistsSameRecord(dgPromo, gvPromo, new string[] { "ConditionAmount", "Surcharge" }, s);
            if (b == true)
            {
                e.Valid = false;
                e.ErrorText = "促销金额+附加金额不能重复,请检查！";
            }
        }
        #endregion

        private void btnRepeat_Click(object sender, EventArgs e)
        {
            // The dialog receives the current bill number and the same overlap table that dgRepeat
            // is bound to.
            FormGetOverlap formGetOverlap = new FormGetOverlap(promoMainInfo1.SPromoID, _DsMain.Tables["SPromoExOverlap"]);
            formGetOverlap.ShowDialog();
        }

        /// <summary>
        /// Stops switching to the promotion-method tab when the user lacks the store right for this
        /// bill.
        /// </summary>
        private void tabControlDorvitec1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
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
        /// A left press starts a drag that resizes the tab control from its top edge.
        /// </summary>
        private void tabControlDorvitec1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IsRestSize = true;
                this.y = e.Y;
            }
        }
        
        private void tabControlDorvitec1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && IsRestSize)
            {
                // With height 196, top 340, press at y 10 and cursor at 4, the new height is 202
                // and the top 334; a move is refused if height would reach 25 or less or the top
                // 50 or less.
                if (25 < this.tabControlDorvitec1.Height + y - e.Y && this.tabControlDorvitec1.Location.Y + e.Y - y > 50)
                {
                    this.tabControlDorvitec1.Height += y - e.Y;
                    this.tabControlDorvitec1.Location.Offset(0, e.Y - y);
                    // X is set to 0 on every move, not kept at the designer's value.
                    this.tabControlDorvitec1.Location = new System.Drawing.Point(0, this.tabControlDorvitec1.Location.Y + e.Y - y);
                }
                // The anchor stays at the press point, because the control moves with the cursor
                // and the cursor stays at that point relative to the control.
            }
        }
        
        /// <summary>
        /// Releasing the left button ends the resize.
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
