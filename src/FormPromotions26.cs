/*
 * Provides an editing screen for one promotion bill of type "26" that sets a retail price or a
 * discount for each goods number and color, hosted inside a console form. DisplayData loads a
 * DataSet for a bill id through SPromoEx.SelectByID into _DsMain and binds its tables to the
 * header control, the option check boxes, the customer and VIP controls, the overlap grid and the
 * detail grid. SetBillData copies the header and options back into that same DataSet before
 * SPromoEx.Save sends it. ButtonsClick moves the bill between Display, Add and Modify states and
 * runs Save, Delete, Post, Cancel, Copy and Reset, while SetControlStatus turns editing on or off.
 * Detail rows come from typing in gvPromo, the uniform-value button or batch import, and each path
 * keeps Discount and UnitPrice in step with the goods' own UnitPrice. HaveCustomerRight, refreshed
 * on every load, gates deleting, posting, cancelling and opening the goods tab.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Dorvitec.Windows;
using Dorvitec.Generic;
using Dorvitec.Common;
using Dorvitec.Pos;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using static Torvoza.Common.GenericCommon;
using System.Collections.Generic;
using WsDorvitecModuleState = Dorvitec.Generic.WsDorvitecModule.ObjectState;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Mask;
using Torvoza.Fgs.Agent;

namespace RentaNor
{
    /// <summary>
    /// Derives from AreaWorkBase, which supplies MainConsole, _BillState, the tool slots reached
    /// through this[ToolsPosition] and the ButtonsClick and KeyDownFromConsole hooks overridden
    /// below.
    /// </summary>
    public class FormPromotions26 : AreaWorkBase
    {
        /// <summary>
        /// The order matters: controls exist only after InitializeComponent, and
        /// LoadThisWorkToFrame must assign _FindTools before SetControlStatus(false) reads
        /// _FindTools.Enabled. Editing stays off until Add or Modify.
        /// </summary>
        public FormPromotions26(FormConsoleBase parentForm)
        {
            InitializeComponent();
            MainConsole = parentForm;
            LoadThisWorkToFrame();
            this.SetControlStatus(false);
            gvPromo.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            // The grid's KeyDown handler is attached here rather than in the designer code, so it
            // is attached once per instance.
            this.gvPromo.KeyDown += new System.Windows.Forms.KeyEventHandler(gvPromo_KeyDown);
        }
        /// <summary>
        /// Chains to the first constructor, so _handleBill is still "" during setup and only takes
        /// this value afterwards. The Load handler reads it later and opens that bill directly.
        /// </summary>
        public FormPromotions26(FormConsoleBase parentForm, string handleBill) : this(parentForm)
        {
            _handleBill = handleBill;
        }
        /// <summary>
        /// Static, so a single slot is shared by every instance of this form. It starts as null.
        /// </summary>
        public static AreaWorkBase MyAreaWorkBase = null;

        #region 工作类基本方法
        /// <summary>
        /// 窗体加载时的动作
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            DevExpress.Utils.WaitDialogForm SplashWindow = null;
            try
            {
                // The language comes from the console's shared context and is set before any tools
                // are created.
                this.Language = MainConsole.globalDorvitec.LanguageID;
                base.ClearWorkTools();
                // The lookup tool is kept in _FindTools as well as in the Lookup slot, so the FIND
                // handler and SetControlStatus can use it without a cast.
                _FindTools = new LookupGridTools(this, ModuleID);
                _FindTools.WorkType = ShopWorkType.Promotion;
                this[ToolsPosition.Lookup] = this._FindTools;
                this._FindTools.FocusedRowChanged += LookupGridTools_FocusedRowChanged;
                this[ToolsPosition.Buttons] = new ShopButtonTools(this, ModuleID);
                ((ShopButtonTools)this[ToolsPosition.Buttons]).ShowExportButton = false;
                ((ShopButtonTools)this[ToolsPosition.Buttons]).ShowImportButton = false;
                ((ShopButtonTools)this[ToolsPosition.Buttons]).ShowPrintButton = false;
                ((ShopButtonTools)this[ToolsPosition.Buttons]).ShowBarcodeButton = false;
                ((ShopButtonTools)this[ToolsPosition.Buttons]).ShowCancelButton = true;
                ((ShopButtonTools)this[ToolsPosition.Buttons]).ShowCopyButton = true;
                // LoadWorkTools runs only after both slots are filled and the button flags are
                // set, so export, import, print and barcode are hidden and cancel and copy are
                // shown.
                base.LoadWorkTools();

            }
            catch (Exception ex)
            {
                // A failure is shown in a message box and not rethrown, so construction continues
                // even when the tools could not be loaded.
                ExceptionManager.ShowMessage(ex.Message, this.Text, ex.ToString());
            }
            finally
            {
                if (!(SplashWindow == null)) SplashWindow.Close();
                SplashWindow = null;
            }
        }
        /// <summary>
        /// 窗体左侧导航FIND按钮的Click事件的动作
        /// </summary>   
        private void LookupGridTools_FocusedRowChanged(object sender, ObjectEventArgs e)
        {
            // Opens the FindPromo search dialog restricted to type "26". Only an OK result queries
            // the server and replaces the lookup rows.
            FindPromo find = new FindPromo(MainConsole.globalDorvitec);
            find.Type = SPromoTypeID;
            if (find.ShowDialog() == DialogResult.OK)
            {
                // SPromoEx.Find takes the dialog's filter table and returns matching bills. Each
                // result row is copied column by column into the lookup table's own layout, with
                // SPromoID becoming Bill.
                DataTable dtResult = SPromoEx.Find(find.FilterTable);

                DataTable table = this._FindTools.DataSource;
                // The rows are cleared in place so the lookup keeps its columns. When nothing
                // matches, the list ends up empty.
                table.Rows.Clear();

                foreach (DataRow row in dtResult.Rows)
                {
                    DataRow workrow = table.NewRow();
                    workrow["Bill"] = row["SPromoID"];
                    workrow["Posted"] = row["Posted"];
                    // Dates are shown as yyyy-MM-dd text, so any time of day is dropped from the
                    // list.
                    workrow["Date"] = Convert.ToDateTime(row["SPromo_Date"]).ToString("yyyy-MM-dd");
                    workrow["Remark"] = row["Remark"];
                    workrow["Description"] = row["Description"];
                    workrow["SPromoTypeName"] = row["SPromoTypeName"];
                    workrow["Cancel"] = row["Cancel"];
                    workrow["TakeEffectDate"] = Convert.ToDateTime(row["TakeEffectDate"]).ToString("yyyy-MM-dd");
                    workrow["LapseDate"] = Convert.ToDateTime(row["LapseDate"]).ToString("yyyy-MM-dd");
                    table.Rows.Add(workrow);
                }
                // Assigning the table back lets the lookup tool pick up the refilled rows.
                this._FindTools.DataSource = table;
            }
        }
        #endregion

        #region 窗体事件

        /// <summary>
        /// 窗体初始化动作
        /// </summary>
        private void FormPromotions7_Load(object sender, EventArgs e)
        {
            // The overlap page, the fourth tab, is hidden on load. Its grid is still bound by
            // every DisplayData call.
            xtraTabPage2.PageVisible = false;
            // Loading an empty id first gives _DsMain its tables and binds dgPromo, so GridSetting
            // below can find the columns it captions.
            DisplayData("");
            GridSetting();
            // ClearUI then resets every control and empties the overlap, detail and goods-content
            // tables.
            ClearUI();
            this.SetControlStatus(false);
            // _handleBill is non-empty only when the second constructor was used. That bill is
            // then shown read-only, with the buttons in their normal state.
            if (_handleBill != "")
            {
                _BillID = _handleBill;
                DisplayData(_handleBill);
                ((ShopButtonTools)this[ToolsPosition.Buttons]).IsPosted = _IsPosted;
                ((ShopButtonTools)this[ToolsPosition.Buttons]).SetButtons("NormalState");
            }
        }
        #endregion

        #region 私用属性

        /// <summary>
        /// Module key passed to both tool objects when they are created.
        /// </summary>
        private const string ModuleID = "SpromoRetailPrice";

        /// <summary>
        /// Evaluates to "SPromoExSpType26", the name of the detail table in _DsMain. dgPromo is
        /// bound to it, and the save checks, ClearUI and batch import read it by this name.
        /// </summary>
        private const string SPromoExSpType = "SPromoExSpType" + "26";

        /// <summary>
        /// Id of the bill on screen. Display, Add and Save set it, and so does Copy when the user
        /// moves to the new bill. Delete, Post and Cancel use it.
        /// </summary>
        private string _BillID = "";

        /// <summary>
        /// Written into the header row on save, turned into the type text on Add, and used to
        /// restrict the FIND dialog.
        /// </summary>
        private const string SPromoTypeID = "26";

        /// <summary>
        /// Used only during cell validation, to fetch a goods item's own UnitPrice for converting
        /// between discount and price.
        /// </summary>
        private WebServiceDorvitecGeneric wsDorvitecGeneric = new WebServiceDorvitecGeneric();

        /// <summary>
        /// Mirrors the Posted column of the loaded header. It drives the status tag and the
        /// IsPosted flag of the button tools.
        /// </summary>
        private bool _IsPosted = false;

        /// <summary>
        /// Mirrors the Cancel column of the loaded header, in the same way as _IsPosted.
        /// </summary>
        private bool _IsCancel = false;

        private Dorvitec.Generic.WsDorvitecGeneric.Customer[] _Customers;

        private DataSet _MasterData = new DataSet();

        /// <summary>
        /// Result of SPromoEx.CheckCustomerRight for the loaded bill, and set to true on Add. While
        /// it is false, Delete, Post and Cancel show a message instead of acting, and the goods tab
        /// cannot be opened.
        /// </summary>
        private bool HaveCustomerRight = true;

        /// <summary>
        /// Bill id to open on load. The empty string means the form starts blank.
        /// </summary>
        private string _handleBill = "";
        #endregion

        #region 业务方法以及辅助方法

        /// <summary>
        /// The same object as the Lookup slot, kept here with its own type.
        /// </summary>
        LookupGridTools _FindTools;
      
        /// <summary>
        /// DataSet of the bill on screen, replaced by every DisplayData call. Controls are bound to
        /// its tables, so grid edits go straight into it and Save sends it back.
        /// </summary>
        DataSet _DsMain;
        private void ClearUI()
        {
            // Resets the inputs, the child controls and the status tags without reloading any
            // data.
            showDataControl1.Reset();
            this.chkVipNotDiscount.Checked = false;
            this.chkVipNotIntegral.Checked = false;
            this.txtDigits.Text = "";
            this.chkRestoreDpPrice.Checked = false;
            txtData.Text = "";
            this.chkOverlayAll.Checked = false;
            this.chkOnlyVIP.Checked = false;
            promoMainInfo1.Reset();
            promoCustomerCondition1.Reset();
            promoVIPCondition1.Reset();

            // _DsMain is null only before the first DisplayData. After that, only the overlap,
            // detail and goods-content tables are emptied here; customer, VIP and date tables are
            // not touched.
            if (_DsMain != null)
            {
                _DsMain.Tables["SPromoExOverlap"].Rows.Clear();
                _DsMain.Tables[SPromoExSpType].Rows.Clear();
                _DsMain.Tables["SPromoExGoodsContent"].Rows.Clear();
            }
            // The flags are reset together with the tags, so the next button refresh sees an
            // unposted, uncancelled bill.
            _IsPosted = false;
            _IsCancel = false;
            txtIsPostedTag.Text = "未审核";
            txtIsPostedTag.ForeColor = System.Drawing.Color.Blue;
            txtIsPostedTag.Properties.Appearance.BorderColor = System.Drawing.Color.Blue;
            txtIsCancelTag.Text = "未取消";
            txtIsCancelTag.ForeColor = System.Drawing.Color.Blue;
            txtIsCancelTag.Properties.Appearance.BorderColor = System.Drawing.Color.Blue;
        }
        /// <summary>
        /// 设置控件状态根据参数是真假
        /// </summary>
        /// <param name="enabled">
        /// true:可以修改相关信息,即启动单据新增，修改状态
        /// false:单据新增，修改,为非激活状态时需要屏蔽的控件的处理
        /// </param>
        private void SetControlStatus(bool enabled)
        {

            // Enabling also makes gvPromo editable, and the grid KeyDown handler checks that
            // before adding or deleting rows.
            this.chkVipNotDiscount.Enabled = enabled;
            this.chkVipNotIntegral.Enabled = enabled;
            this.txtDigits.Enabled = enabled;
            this.chkRestoreDpPrice.Enabled = enabled;
            this.chkDiscount.Enabled = enabled;
            this.txtData.Enabled = enabled;
            this.btnOK.Enabled = enabled;
            this.btnBatchImport.Enabled = enabled;
            promoMainInfo1.Enabled = enabled;
            promoCustomerCondition1.SetControlStatus(enabled);
            promoVIPCondition1.SetControlStatus(enabled);
            gvPromo.OptionsBehavior.Editable = enabled;

            // The overlap button follows the bill state, not the parameter. It is on only in
            // Modify state, so a new unsaved bill cannot be given overlaps.
            if (_BillState == WsDorvitecModuleState.Modify)
            {
                btnRepeat.Enabled = true;
            }
            else
                btnRepeat.Enabled = false;

            // The lookup is the inverse of the editors, so no other bill can be picked while one
            // is being edited.
            _FindTools.Enabled = !enabled;
            chkOverlayAll.Enabled = enabled;
            chkOnlyVIP.Enabled = enabled;
        }

        /// <summary>
        /// 按钮“保存”动作
        /// </summary>       
        private bool ButtionSaveMethod()
        {
            // Validation runs first. A false result leaves _DsMain untouched, and ButtonsClick
            // keeps the form in edit state.
            if (!CheckSaveData()) return false;

            // Header and option rows are rebuilt from the controls here. Detail, customer and VIP
            // rows are already in _DsMain through binding.
            SetBillData(this._DsMain);
            // The customer table is copied because a DataTable can belong to only one DataSet, and
            // adding the original to ds would throw. The rights check then runs on the copy.
            DataTable dtCustomer = _DsMain.Tables["SPromoExCustomer"].Copy();
            DataSet ds = new DataSet();
            ds.Tables.Add(dtCustomer);
            if (SPromoEx.CheckCustomerRight(MainConsole.globalDorvitec.UserID, ds) == false)
            {
                Dorvitec.Common.Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
                return false;
            }
            // Modify state means the existing bill is updated; Add state saves it as new.
            bool isModify = false;
            if (_BillState == WsDorvitecModuleState.Modify)
            {
                isModify = true;
            }
            // Save returns the stored bill id. That id replaces the one in the header control and
            // is reloaded, so the screen shows what the server now holds.
            _BillID = SPromoEx.Save(_DsMain, isModify, promoMainInfo1.SPromoID, MainConsole.globalDorvitec.UserID);
            promoMainInfo1.SPromoID = _BillID;
            DisplayData(_BillID);
            return true;
        }

        private bool CheckSaveData()
        {
            // Checks run in a fixed order and stop at the first failure with its own message.
            // SpDateType 2 needs at least one year, month and day row; other date types skip this.
            if (promoMainInfo1.SpDateType == 2)
            {
                if (!promoMainInfo1.YearDataSource.IsHasRow())
                {
                    Dorvitec.Common.Utility.ShowMessage("请选择促销年份", "数据检查");
                    return false;
                }
                if (!promoMainInfo1.MonthDataSource.IsHasRow())
                {
                    Dorvitec.Common.Utility.ShowMessage("请选择促销月份", "数据检查");
                    return false;
                }
                if (!promoMainInfo1.DayDataSource.IsHasRow())
                {
                    Dorvitec.Common.Utility.ShowMessage("请选择促销日期", "数据检查");
                    return false;
                }
            }

            // Equal dates pass; only a lapse date before the effective date is refused.
            if (promoMainInfo1.TakeEffectDate > promoMainInfo1.LapseDate)
            {
                Dorvitec.Common.Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }

            // The accepted range is above 0 up to and including 1. For example, 1 and 0.5 pass,
            // while 0 and 1.2 fail.
            if ((promoMainInfo1.BalanceDiscount > 1) || (promoMainInfo1.BalanceDiscount <= 0))
            {
                Dorvitec.Common.Utility.ShowMessage("商场额计算折扣要大于0并且不能大于1", "数据检查");
                return false;
            }

            if (promoMainInfo1.Priority == "")
            {
                Dorvitec.Common.Utility.ShowMessage("优先级必须设置", "数据检查");
                return false;
            }

            // An empty detail grid fails and switches to tab index 1, the goods page.
            if (!checkPromoMathod())
            {
                Dorvitec.Common.Utility.ShowMessage("请设置促销方式", "数据检查");
                this.tabControlDorvitec1.SelectedTabPageIndex = 1;
                return false;
            }
            // An empty customer list is fatal in agent mode. Otherwise the user may answer Yes to
            // promote in every shop, and No returns to tab 0.
            if (!checkCustomer())
            {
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
            // An empty VIP list only asks. Yes continues the save and No opens tab 2.
            if (!checkVip())
            {
                if (Dorvitec.Common.Utility.ShowMessage("没有选择VIP，是否按所有VIP促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    this.tabControlDorvitec1.SelectedTabPageIndex = 2;
                    return false;
                }
            }
            // The RowState test comes first because reading fields of a deleted DataRow throws.
            // Only fixed-price rows (IsDiscount false) are checked: one such row with UnitPrice -5
            // makes the count 1 and blocks the save.
            var priceIsNullCount = _DsMain.Tables[SPromoExSpType].AsEnumerable().Where(r => r.RowState != DataRowState.Deleted && r.Field<bool>("IsDiscount") == false && r.Field<decimal>("UnitPrice") < 0).Count();
            var CheckError = priceIsNullCount > 0 ? "零售价小于0" : null;
            if (!string.IsNullOrEmpty(CheckError))
            {
                Dorvitec.Common.Utility.ShowMessage(CheckError, "");
                return false;
            }
            return true;
        }

        private bool checkPromoMathod()
        {
            // Reads the detail table through the grid's DataSource, which DisplayData points at
            // the SPromoExSpType26 table.
            var dt = (DataTable)dgPromo.DataSource;
            if (!dt.IsHasRow()) return false;
            return true;
        }

        private bool checkCustomer()
        {
            DataTable dtCustomer = _DsMain.Tables["SPromoExCustomer"];
            if (!dtCustomer.IsHasRow()) return false;

            return true;
        }

        /// <summary>
        /// Like checkCustomer, this and checkGoodsContent report whether the goods-condition or
        /// goods-content table has any rows.
        /// </summary>
        private bool checkGoodsCondition()
        {
            DataTable dtCondition = _DsMain.Tables["SPromoExGoodsCondition"];
            if (!dtCondition.IsHasRow()) return false;

            return true;
        }

        private bool checkGoodsContent()
        {
            DataTable dtGoodsContent = _DsMain.Tables["SPromoExGoodsContent"];
            if (!dtGoodsContent.IsHasRow()) return false;

            return true;
        }
        private bool checkVip()
        {
            DataTable dtVip = _DsMain.Tables["SPromoExVip"];
            if (!dtVip.IsHasRow()) return false;
            return true;
        }

        /// <summary>
        /// The header table is emptied and refilled with exactly one row, so the row from the load
        /// is replaced by the control values.
        /// </summary>
        private void SetBillData(DataSet ds)
        {
            ds.Tables["SPromoEx"].Rows.Clear();
            DataRow drM = ds.Tables["SPromoEx"].NewRow(); ds.Tables["SPromoEx"].Rows.Add(drM);
            drM["SPromoID"] = promoMainInfo1.SPromoID;
            drM["Description"] = promoMainInfo1.Description;
            drM["Manual_ID"] = promoMainInfo1.Manual_ID;
            drM["Remark"] = promoMainInfo1.Remark;
            drM["SPromo_Date"] = promoMainInfo1.SPromo_Date;
            drM["TakeEffectDate"] = promoMainInfo1.TakeEffectDate;
            drM["LapseDate"] = promoMainInfo1.LapseDate;
            // The type written is always the constant "26", whatever text the header control
            // shows.
            drM["SPromoTypeID"] = SPromoTypeID;
            drM["BalanceDiscount"] = promoMainInfo1.BalanceDiscount;
            drM["ChannelID"] = GlobalDorvitec.ChannelID;
            drM["Priority"] = promoMainInfo1.Priority;
            drM["Exclusive"] = promoMainInfo1.Exclusive;

            // Option rows are rebuilt from scratch each time: one row per set flag, then Digits,
            // then SpDateType.
            ds.Tables["SPromoExProp"].Rows.Clear();
            // The two arrays are parallel and matched by index, so a new option needs an entry at
            // the same position in both. The third flag, IsUnitPriceType, is hard-wired true, so
            // its row is always written.
            bool[] promoOptionBool = new bool[] { this.chkVipNotDiscount.Checked, this.chkVipNotIntegral.Checked, true, this.chkRestoreDpPrice.Checked, chkOverlayAll.Checked, chkOnlyVIP.Checked };
            string[] optionName = new string[] { "VipNotDiscount", "VipNotIntegral", "IsUnitPriceType", "RestoreDpPrice", "OverlayAll", "OnlyVip" };
            for (int i = 0; i < promoOptionBool.Length; i++)
            {
                // Unset flags write no row, so every flag row written has Value "1". With only
                // VipNotDiscount and OnlyVip checked, the loop adds three rows: VipNotDiscount,
                // IsUnitPriceType and OnlyVip.
                if (promoOptionBool[i])
                {
                    DataRow drProp = ds.Tables["SPromoExProp"].NewRow();
                    ds.Tables["SPromoExProp"].Rows.Add(drProp);
                    // Option rows take _BillID, while the header row takes the header control's
                    // SPromoID. Add and Display set both to the same id.
                    drProp["SPromoID"] = _BillID;
                    drProp["Name"] = optionName[i];
                    drProp["Value"] = promoOptionBool[i] ? "1" : "0";
                }
            }
            // Digits is written even when empty, as the raw text of txtDigits.
            DataRow dr = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(dr);
            dr["SPromoID"] = _BillID;
            dr["Name"] = "Digits";
            dr["Value"] = this.txtDigits.Text;

            // Integer options use the same parallel-array layout. Here it holds only SpDateType,
            // stored as an int.
            int[] promoOptionInt = new int[] { promoMainInfo1.SpDateType };
            string[] optionNameInt = new string[] { "SpDateType" };
            for (int i = 0; i < promoOptionInt.Length; i++)
            {
                dr = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(dr);
                dr["SPromoID"] = _BillID;
                dr["Name"] = optionNameInt[i];
                dr["Value"] = promoOptionInt[i];
            }
        }

        private void DisplayData(string id)
        {
            // The code below needs the returned DataSet to contain every named table even when no
            // bill matches, as with the empty id passed on load.
            _DsMain = SPromoEx.SelectByID(id);
            // The view is forced back to tab 0, so a reload never leaves the user on the goods tab
            // that the rights check guards.
            if (tabControlDorvitec1.SelectedTabPageIndex != 0) tabControlDorvitec1.SelectedTabPageIndex = 0;

            // Rights are checked per bill id and kept for the Delete, Post and Cancel handlers and
            // the tab guard.
            HaveCustomerRight = SPromoEx.CheckCustomerRight(MainConsole.globalDorvitec.UserID, id);
            // Table 0 is the header. With no row, nothing was found and ClearUI blanks the form
            // instead.
            if (_DsMain.Tables[0].Rows.Count > 0)
            {
                DataRow dr = _DsMain.Tables[0].Rows[0];
                var SPromoExTypeID = GenericObject.ConvertToString(dr["SPromoTypeID"]);
                promoMainInfo1.SPromoExTypeID = Dorvitec.Common.Utility.GetSPromoExTypeByID(SPromoExTypeID);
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

                this.showDataControl1.lblOperator.Text = GenericObject.ConvertToString(dr["Operator"]) + "/" + GenericObject.ConvertToString(dr["OperatorName"]);
                this.showDataControl1.lblInput_Date.Text = ((DateTime)dr["Input_Date"]).ToShortDateString();
                this.showDataControl1.lblModifyOperator.Text = GenericObject.ConvertToString(dr["ModifyOperator"]) + "/" + GenericObject.ConvertToString(dr["ModifyOperatorName"]);
                // Modify and post dates may be DBNull and then show as empty text. Input_Date is
                // cast directly.
                this.showDataControl1.lblModifyDate.Text = dr["ModifyDate"] == DBNull.Value ? "" : ((DateTime)dr["ModifyDate"]).ToShortDateString();
                this.showDataControl1.lblPostUser.Text = GenericObject.ConvertToString(dr["PostUser"]) + "/" + GenericObject.ConvertToString(dr["PostUserName"]);
                this.showDataControl1.lblPostDate.Text = dr["PostedDate"] == DBNull.Value ? "" : ((DateTime)dr["PostedDate"]).ToShortDateString();
            }
            else
            {
                ClearUI();
            }
            // After the header is filled, SPromoExTypeID is set to the host console's caption
            // text.
            promoMainInfo1.SPromoExTypeID = this.MainConsole.Text;
            // The date tables are handed to the header control as live tables, so its edits go
            // into _DsMain.
            promoMainInfo1.YearDataSource = _DsMain.Tables["SPromoExYear"];
            promoMainInfo1.MonthDataSource = _DsMain.Tables["SPromoExMonth"];
            promoMainInfo1.DayDataSource = _DsMain.Tables["SPromoExDay"];
            promoMainInfo1.WeekDataSource = _DsMain.Tables["SPromoExWeek"];
            promoMainInfo1.TimeDataSource = _DsMain.Tables["SPromoExTime"];
            // Options are read back by the same names SetBillData writes.
            promoMainInfo1.SpDateType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SpDateType"));
            this.chkVipNotDiscount.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotDiscount"));
            this.chkVipNotIntegral.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotIntegral"));
            this.txtDigits.Text = GenericObject.ConvertToString(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "Digits"));
            this.chkRestoreDpPrice.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "RestoreDpPrice"));
            this.chkOverlayAll.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OverlayAll"));
            this.chkOnlyVIP.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OnlyVip"));
            promoCustomerCondition1.DataSource = _DsMain.Tables["SPromoExCustomer"];
            promoVIPCondition1.DataSource = _DsMain.Tables["SPromoExVip"];

            // The status tags turn red for posted or cancelled and blue otherwise.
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

            // The grids are bound last. dgPromo's table must be in place for GridSetting and for
            // the save checks.
            dgRepeat.DataSource = _DsMain.Tables["SPromoExOverlap"];
            dgPromo.DataSource = _DsMain.Tables[SPromoExSpType];
        }

        private void GridSetting()
        {
            // Goods_No, IsDiscount, Discount and UnitPrice must exist once the grid is bound.
            // Goods_Name, ColorID and Color are captioned only when present, and name and color
            // are read-only because validation fills them.
            if (dgPromo.DataSource != null)
            {
                this.gvPromo.Columns["SPromoID"].Visible = false;
                this.gvPromo.Columns["Goods_No"].Caption = "货号";
                if (this.gvPromo.Columns["Goods_Name"] != null)
                {
                    this.gvPromo.Columns["Goods_Name"].Caption = "品名";
                    this.gvPromo.Columns["Goods_Name"].OptionsColumn.AllowEdit = false;
                }
                if (this.gvPromo.Columns["ColorID"] != null)
                {
                    this.gvPromo.Columns["ColorID"].Caption = "颜色";
                }
                if (this.gvPromo.Columns["Color"] != null)
                {
                    this.gvPromo.Columns["Color"].Caption = "颜色描述";
                    this.gvPromo.Columns["Color"].OptionsColumn.AllowEdit = false;
                }
                this.gvPromo.Columns["IsDiscount"].Caption = "折扣方式";
                this.gvPromo.Columns["Discount"].Caption = "折扣";
                this.gvPromo.Columns["UnitPrice"].Caption = "零售价";
            }
            // Column sorting is turned off for the detail grid.
            this.gvPromo.OptionsCustomization.AllowSort = false;
            // The overlap grid is set up the same way, with its id and type id columns hidden.
            if (dgRepeat.DataSource != null)
            {
                this.gvRepeat.Columns["SPromoID"].Visible = false;
                this.gvRepeat.Columns["OverlapSPromoID"].Caption = "叠加单号";
                this.gvRepeat.Columns["Manual_ID"].Caption = "手工单号";
                this.gvRepeat.Columns["SPromoTypeID"].Visible = false;
                this.gvRepeat.Columns["SPromoType"].Caption = "促销类型";
                this.gvRepeat.Columns["Description"].Caption = "促销描述";
                this.gvRepeat.Columns["Remark"].Caption = "促销备注";
                this.gvRepeat.Columns["Priority"].Caption = "优先级";
            }
        }

        private void ButtonDeleteMethod()
        {
            // Deletes the bill on the server; ButtonsClick clears the screen afterwards.
            SPromoEx.DeleteByID(_BillID, MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("删除成功", "提示信息");
        }

        /// <summary>
        /// 按钮“审核”动作
        /// </summary>
        private void ButtonPostMethod()
        {
            // Posts the bill on the server; ButtonsClick reloads it afterwards to show the new
            // state.
            SPromoEx.Post(_BillID, MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("审核成功", "提示信息");
        }

        private void ButtonCopyMethod()
        {
            // A loaded bill is required. A bill made by another user cannot be copied, while an
            // empty Operator is allowed.
            if (_BillID == string.Empty)
            {
                Dorvitec.Common.Utility.ShowMessage("请选择需要复制的单据!", "提示");
                return;
            }

            if (_DsMain != null && _DsMain.Tables[0].Rows.Count > 0)
                if (_DsMain.Tables[0].Rows[0]["Operator"].ToString() != MainConsole.globalDorvitec.UserID && _DsMain.Tables[0].Rows[0]["Operator"].ToString() != "")
                {
                    Dorvitec.Common.Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
                    return;
                }

            if (DevExpress.XtraEditors.XtraMessageBox.Show("确认复制当前单据吗?", "询问", System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Saving the loaded DataSet with isModify false stores it as a new bill. The
                // returned id is offered for navigation, and declining leaves the original on
                // screen.
                var toBillID = SPromoEx.Save(_DsMain, false, promoMainInfo1.SPromoID, MainConsole.globalDorvitec.UserID);
                if (DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("生成单据[{0}],是否定位该单？", toBillID), "询问", System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    _BillID = toBillID;
                    DisplayData(toBillID);
                    ((ShopButtonTools)this[ToolsPosition.Buttons]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.Buttons]).SetButtons("NormalState");
                }
            }
        }

        /// <summary>
        /// 按钮“取消”动作
        /// </summary>
        private void ButtonCancelMethod()
        {
            // Cancels on the server, then writes an operation log entry carrying the bill id.
            SPromoEx.Cancel(_BillID, MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("取消成功", "提示信息");
            Torvoza.Eip.BusinessCommon.RecordOperateLogData(0, "RentaNor.dll", "零售价促销(到颜色)", "取消", _BillID, "");
        }
        #endregion
        /// <summary>
        /// 单击按钮时发生的事件
        /// </summary>
        public override bool ButtonsClick(ButtonDorvitec button, EventArgs e)
        {
            // Stays true unless the user declines a confirmation or the save fails, and is
            // returned to the caller.
            bool returnValue = true;
            // Base handling runs before this form's own switch.
            base.ButtonsClick(button, e);
            switch (button.ButtonName)
            {
                case "Display":
                    _BillState = WsDorvitecModuleState.Display;
                    // For Display, e carries the chosen bill id in ObjectDorvitec.
                    _BillID = (string)((Dorvitec.Generic.ObjectEventArgs)e).ObjectDorvitec;
                    DisplayData(_BillID);
                    ((ShopButtonTools)this[ToolsPosition.Buttons]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.Buttons]).IsCancel = _IsCancel;
                    ((ShopButtonTools)this[ToolsPosition.Buttons]).SetButtons("NormalState");
                    this.SetControlStatus(false);
                    break;
                case "Add":
                    // Add clears the form, then fetches a fresh number for the SPromoEx table's
                    // SPromoID column and puts it in the header control.
                    _BillState = WsDorvitecModuleState.Add;
                    ((ShopButtonTools)this[ToolsPosition.Buttons]).IsReset = false;
                    this.SetControlStatus(true);
                    ClearUI();
                    _BillID = Torvoza.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "");
                    promoMainInfo1.SPromoID = _BillID;
                    promoMainInfo1.SPromoExTypeID = Dorvitec.Common.Utility.GetSPromoExTypeByID(SPromoTypeID);
                    HaveCustomerRight = true;//新增店铺权限
                    break;
                case "Modify":
                    // Modify keeps the loaded data and only unlocks the editors; SetControlStatus
                    // sees Modify and turns the overlap button on.
                    _BillState = WsDorvitecModuleState.Modify;
                    this.SetControlStatus(true);
                    ((ShopButtonTools)this[ToolsPosition.Buttons]).IsReset = false;
                    break;
                case "Delete":
                    if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (HaveCustomerRight == true)
                        {
                            ((ShopButtonTools)this[ToolsPosition.Buttons]).IsReset = true;
                            ((BillOperateEventArgs)e).BillID = _BillID;
                            ButtonDeleteMethod();
                            ClearUI();
                        }
                        else
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                        }
                    }
                    else returnValue = false;
                    break;
                case "Post":
                    if (XtraMessageBox.Show("请确认是否审核", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (HaveCustomerRight == true)
                        {
                            // The posted tag is set at once and set again by DisplayData after the
                            // reload.
                            ButtonPostMethod();
                            txtIsPostedTag.Text = "审核";
                            txtIsPostedTag.ForeColor = System.Drawing.Color.Red;
                            txtIsPostedTag.Properties.Appearance.BorderColor = System.Drawing.Color.Red;
                            DisplayData(_BillID);
                            ((ShopButtonTools)this[ToolsPosition.Buttons]).IsPosted = _IsPosted;
                            ((ShopButtonTools)this[ToolsPosition.Buttons]).SetButtons("NormalState");
                        }
                        else
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                        }
                    }
                    else returnValue = false;
                    break;
                case "Save":
                    // A failed check or a refused rights check returns false and leaves the form
                    // editable.
                    returnValue = ButtionSaveMethod();
                    if (returnValue == true)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // A successful save returns the bill to Display state before
                        // SetControlStatus, so the overlap button is turned off.
                        _BillState = WsDorvitecModuleState.Display;
                        this.SetControlStatus(false);
                        ((ShopButtonTools)this[ToolsPosition.Buttons]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Buttons]).SetButtons("NormalState");
                    }
                    break;
                case "Reset":
                    if (XtraMessageBox.Show("请确认是否撤消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        _BillState = WsDorvitecModuleState.Display;
                        ((ShopButtonTools)this[ToolsPosition.Buttons]).IsReset = true;
                        // Reset reloads the header control's id. Because _DsMain is replaced,
                        // unsaved edits are discarded.
                        DisplayData(promoMainInfo1.SPromoID);
                        this.SetControlStatus(false);
                    }
                    else returnValue = false;
                    break;
                case "Print":
                    break;
                case "Cancel":
                    if (XtraMessageBox.Show("请确认是否取消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (HaveCustomerRight == true)
                        {
                            ButtonCancelMethod();
                            DisplayData(_BillID);
                            ((ShopButtonTools)this[ToolsPosition.Buttons]).IsPosted = _IsPosted;
                            ((ShopButtonTools)this[ToolsPosition.Buttons]).IsCancel = _IsCancel;
                            ((ShopButtonTools)this[ToolsPosition.Buttons]).SetButtons("NormalState");
                            txtIsCancelTag.Text = "取消";
                            txtIsCancelTag.ForeColor = System.Drawing.Color.Red;
                            txtIsCancelTag.Properties.Appearance.BorderColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                        }
                    }
                    else returnValue = false;
                    break;
                case "Close":
                    // Close closes the whole host console, not just this area.
                    this.MainConsole.Close();
                    break;
                case "Copy":
                    ButtonCopyMethod();
                    break;
                default:
                    break;
            }
            return returnValue;
        }
        public override void KeyDownFromConsole(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key presses sent from the console are marked as not handled here.
            e.Handled = false;
        }
        private void gvPromo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Down on the last row, or on an empty grid, appends a row while editing. PostEditor
            // first commits the value being typed.
            if (e.KeyCode == Keys.Down)
            {
                if (gvPromo.OptionsBehavior.Editable && (gvPromo.FocusedRowHandle == gvPromo.RowCount - 1 || gvPromo.RowCount == 0))
                {
                    this.gvPromo.PostEditor();
                    this.gvPromo.AddNewRow();
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                // While editing, Return is left to the grid, which moves to the next column as set
                // in the designer.
                if (gvPromo.OptionsBehavior.Editable == true) return;
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete does nothing on an empty or read-only grid and otherwise asks before
                // removing the focused row.
                if (gvPromo.RowCount == 0) return;
                if (gvPromo.OptionsBehavior.Editable == false) return;
                if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    gvPromo.DeleteRow(gvPromo.FocusedRowHandle);
                }
            }
        }

        #region GridView 事件
        /// <summary>
        /// 对GridView的初始化信息赋值
        /// </summary>
        private void gvPromo_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // New rows start in fixed-price mode with zero discount and price, and empty strings
            // instead of DBNull in the text columns.
            this.gvPromo.SetRowCellValue(e.RowHandle, "Goods_No", "");
            this.gvPromo.SetRowCellValue(e.RowHandle, "ColorID", "");
            this.gvPromo.SetRowCellValue(e.RowHandle, "Goods_Name", "");
            this.gvPromo.SetRowCellValue(e.RowHandle, "Color", "");
            this.gvPromo.SetRowCellValue(e.RowHandle, "IsDiscount", false);
            this.gvPromo.SetRowCellValue(e.RowHandle, "Discount", 0);
            this.gvPromo.SetRowCellValue(e.RowHandle, "UnitPrice", 0);
        }


        /// <summary>
        /// 对GridView编辑状态值的有关判定，涉及到数据的有关回填
        /// 主要是货号查找品名，颜色查找颜色描述
        /// </summary>
        private void gvPromo_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            string colorID = String.Empty;
            // The column checks below run in turn, and because each tests the focused column, at
            // most one acts per call.
            if (this.gvPromo.FocusedColumn.FieldName.ToLower() == "goods_no")
            {
                // Unchanged values are not checked again.
                if (!this.gvPromo.EditingValueModified) return;
                string goodsNo = Torvoza.Core.ConvertService.ConvertToString(e.Value);
                // Clearing the goods number also clears the name and color.
                if (string.IsNullOrEmpty(goodsNo))
                {
                    this.gvPromo.SetFocusedRowCellValue("Goods_Name", "");
                    this.gvPromo.SetFocusedRowCellValue("Goods_No", "");
                    this.gvPromo.SetFocusedRowCellValue("ColorID", "");
                    this.gvPromo.SetFocusedRowCellValue("Color", "");
                    return;
                }
                // This check covers both existence and the current user's brand rights. On failure
                // the row is cleared and the editor closed.
                bool isExist = Goods.IsExistByCustBrand("", Torvoza.Common.GlobalObject.UserID, goodsNo);
                if (!isExist)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("该货号不存在或者没有该货号的权限", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.gvPromo.SetFocusedRowCellValue("Goods_Name", "");
                    this.gvPromo.SetFocusedRowCellValue("Goods_No", "");
                    this.gvPromo.SetFocusedRowCellValue("ColorID", "");
                    this.gvPromo.SetFocusedRowCellValue("Color", "");
                    gvPromo.HideEditor();
                    return;
                }
                else
                {
                    // Goods_No is set again from the goods record, which this code expects to have
                    // at least one row.
                    DataTable dtW = Goods.SelectByID(goodsNo).Tables["Goods"];
                    this.gvPromo.SetFocusedRowCellValue("Goods_No", dtW.Rows[0]["Goods_No"]);
                    this.gvPromo.SetFocusedRowCellValue("Goods_Name", dtW.Rows[0]["Goods_Name"]);
                    //货号通过后回填，重新导入颜色信息
                    InitEditors(goodsNo);
                }
            }
            if (this.gvPromo.FocusedColumn.FieldName.ToLower() == "colorid")
            {
                // colorID here holds the row's Goods_No, which must be set before a color can be
                // picked.
                colorID = this.gvPromo.GetFocusedRowCellValue("Goods_No").ToString();
                if (string.IsNullOrEmpty(colorID))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("货号不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.gvPromo.SetFocusedRowCellValue("ColorID", "");
                    this.gvPromo.SetFocusedRowCellValue("Color", "");
                    e.Value = "";
                    return;
                }
                // Quotes are doubled in both values inside the filter text. Exactly one matching
                // row fills Color; zero or several clear the cell and the typed value.
                DataTable dtColor = Torvoza.Fgs.Agent.Generic.GetTableData("vGoodsColor", "Color", " AND Goods_No = '" + colorID.Replace("'", "''") + "' AND ColorID = '" + Convert.ToString(e.Value).Trim().Replace("'", "''") + "'").Tables[0];
                if (dtColor.Rows.Count == 1)
                {
                    this.gvPromo.SetFocusedRowCellValue("Color", dtColor.Rows[0]["Color"].ToString().Trim());
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("该货号不含该颜色", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.gvPromo.SetFocusedRowCellValue("ColorID", "");
                    this.gvPromo.SetFocusedRowCellValue("Color", "");
                    e.Value = "";
                    return;
                }
            }
            if (this.gvPromo.FocusedColumn.FieldName == "Discount")
            {
                // A zero discount leaves the price alone. For example, goods priced 200 with a
                // discount of 0.9 gets UnitPrice 180.
                decimal discount = GenericObject.ConvertToDecimal(e.Value);
                if (discount != 0)
                {
                    // DataRow lookup by column name ignores case, so "Goods_no" finds the Goods_No
                    // column.
                    string goodsNo = GenericObject.ConvertToString(this.gvPromo.GetDataRow(this.gvPromo.FocusedRowHandle)["Goods_no"]);
                    if (!string.IsNullOrEmpty(goodsNo))
                    {
                        this.gvPromo.SetRowCellValue(this.gvPromo.FocusedRowHandle, this.gvPromo.Columns["UnitPrice"], wsDorvitecGeneric.GetGoods(goodsNo).UnitPrice * discount);
                    }
                }
            }
            if (this.gvPromo.FocusedColumn.FieldName == "UnitPrice")
            {
                decimal unitPrice = GenericObject.ConvertToDecimal(e.Value);
                if (unitPrice != 0)
                {
                    string goodsNo = GenericObject.ConvertToString(this.gvPromo.GetDataRow(this.gvPromo.FocusedRowHandle)["Goods_no"]);
                    if (!string.IsNullOrEmpty(goodsNo))
                    {
                        // This is the reverse conversion: a price of 150 on goods priced 200 gives
                        // a discount of 0.75. A goods price of 0 skips the division.
                        decimal goodsUnitPrice = wsDorvitecGeneric.GetGoods(goodsNo).UnitPrice;
                        if (goodsUnitPrice != 0)
                        {
                            this.gvPromo.SetRowCellValue(this.gvPromo.FocusedRowHandle, this.gvPromo.Columns["Discount"], unitPrice / goodsUnitPrice);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 输入折扣或者零售价时的格式化
        /// </summary>
        private void gvPromo_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Runs on every cell paint and returns early for negative handles, such as when no row
            // is focused. Otherwise only one of Discount or UnitPrice stays editable: discount
            // rows edit Discount, and fixed-price rows edit UnitPrice.
            if (gvPromo.FocusedRowHandle < 0) return;
            bool b;
            this.gvPromo.Columns["Discount"].OptionsColumn.AllowEdit = b = GenericObject.ConvertToBoolean(this.gvPromo.GetDataRow(this.gvPromo.FocusedRowHandle)["IsDiscount"]);
            this.gvPromo.Columns["UnitPrice"].OptionsColumn.AllowEdit = !b;
        }

        /// <summary>
        /// Rebuilt after every cell change. It holds each non-deleted discount-mode row wrapped in
        /// a one-element object array.
        /// </summary>
        List<object[]> cells = new List<object[]>();
        private void gvPromo_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            cells = new List<object[]>();
            var dt = (DataTable)this.dgPromo.DataSource;
            foreach (DataRow dr in dt.Rows)
            {
                if (dr.RowState == DataRowState.Deleted) continue;
                if (GenericObject.ConvertToBoolean(dr["IsDiscount"]) == true)
                {
                    object[] cell = { dr };
                    cells.Add(cell);
                }
            }
        }
        #endregion

        private void btnRepeat_Click(object sender, EventArgs e)
        {
            // Opens the overlap dialog with the current id and the live overlap table that
            // dgRepeat is bound to.
            FormGetOverlap frm = new FormGetOverlap(promoMainInfo1.SPromoID, _DsMain.Tables["SPromoExOverlap"]);
            frm.ShowDialog();
        }

        #region 会员不打折会员不积分等checkbox
        private void chkVipNotDiscount_CheckedChanged(object sender, EventArgs e)
        {
            // The two options exclude each other: checking one unchecks the other, and unchecking
            // changes nothing.
            if (this.chkVipNotDiscount.Checked == true)
            {
                this.chkRestoreDpPrice.Checked = false;
            }
        }

        private void chkRestoreDpDiscount_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkRestoreDpPrice.Checked == true)
            {
                this.chkVipNotDiscount.Checked = false;
            }
        }
        #endregion

        #region 导入折扣或者零售价切换以及折扣或者零售价的设置
        private void chkDiscount_CheckedChanged(object sender, EventArgs e)
        {
            // Only the caption changes; btnOK reads chkDiscount itself.
            if (chkDiscount.Checked)
            {
                this.lciDiscount.Text = "统一折扣：";
            }
            else
            {
                this.lciDiscount.Text = "统一价格：";
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Applies one value to every non-deleted row. In discount mode a value above 1 is
            // refused, and each price becomes the goods UnitPrice times the value: 0.7 on goods
            // priced 100 gives 70.
            if (txtData.Text == "")
            {
                return;
            }
            else if (chkDiscount.Checked && GenericObject.ConvertToDecimal(txtData.Text) > 1)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("折扣不能大于1", "");
                return;
            }
            // Commits any pending cell edit before the rows are read.
            gvPromo.PostEditor();
            decimal discountOrUnitPrice = GenericObject.ConvertToDecimal(txtData.Text);
            DataTable dt = dgPromo.DataSource as DataTable;
            // A one-column table of goods numbers, so all prices come from a single Goods.Select
            // call.
            DataTable dtXT = new DataTable("Goods");
            dtXT.Columns.Add("Goods_No", typeof(string));
            foreach (DataRow dr in dt.Rows)
            {
                if (dr.RowState == DataRowState.Deleted) continue;
                DataRow NewDr = dtXT.NewRow();
                NewDr["Goods_No"] = dr["Goods_No"];
                dtXT.Rows.Add(NewDr);
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                DataTable dtW = Goods.Select("", "", dtXT, "Goods_No,Goods.UnitPrice");
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted) continue;
                    if (chkDiscount.Checked)
                    {
                        decimal UnitPrice = 0;
                        // The first goods row with the same Goods_No supplies the price. A goods
                        // number not found leaves the price at 0.
                        DataRow[] newRow = dtW.Select("Goods_No='" + dr["Goods_No"] + "'");
                        if (newRow.Length > 0)
                        {
                            UnitPrice = GenericObject.ConvertToDecimal(newRow[0]["UnitPrice"]);
                        }
                        dr["IsDiscount"] = true;
                        dr["Discount"] = discountOrUnitPrice;
                        dr["UnitPrice"] = UnitPrice * discountOrUnitPrice;
                    }
                    else
                    {
                        // In price mode every row becomes fixed-price, and Discount keeps its old
                        // value.
                        dr["IsDiscount"] = false;
                        dr["UnitPrice"] = discountOrUnitPrice;
                    }
                }
            }
        }

        #endregion

        #region 直接批量导入按钮
        public void BatchImport()
        {
            // Imported rows are appended to the bound detail table. Existing rows are never
            // cleared, so the same goods and color can appear twice.
            DataTable dtPromoDetail = _DsMain.Tables[SPromoExSpType];
            ImportDataForm importDataForm = new ImportDataForm();
            DialogResult reslut = importDataForm.ShowDialog();
            if (reslut == DialogResult.OK)
            {
                DataTable dtPromoInfo = importDataForm.ImportData;

                // Distinct goods and color pairs, so each pair is looked up once.
                var dtinfo = dtPromoInfo.DefaultView.ToTable(true, new string[] { "Goods_No", "ColorID" });
                var dtinfoData = Goods.Select(String.Empty, "", dtinfo, "Goods_No,Goods.Goods_name,vGoodsColor.ColorID,vGoodsColor.Color,Goods.UnitPrice");

                var valueName = "UnitPrice";
                // A Discount column in the imported data takes precedence; otherwise each value is
                // read as UnitPrice.
                if (dtPromoInfo.Columns.Contains("Discount")) valueName = "Discount";

                // Inner join on trimmed goods number and color. Imported rows with no matching
                // goods and color record are dropped, and each match yields one row.
                var all = from a in dtPromoInfo.AsEnumerable()
                          join b in dtinfoData.AsEnumerable()
                          on new { n1 = a.Field<string>("Goods_No").Trim(), n2 = a.Field<string>("ColorID").Trim() }
                          equals new { n1 = b.Field<string>("Goods_No").Trim(), n2 = b.Field<string>("ColorID").Trim() }
                          select new
                          {
                              GoodsNo = a.Field<string>("Goods_No").Trim(),
                              GoodsName = b.Field<string>("Goods_name").Trim(),
                              ColorID = a.Field<string>("ColorID").Trim(),
                              Color = b.Field<string>("Color").Trim(),
                              GetUniPrice = b.Field<Decimal>("UnitPrice"),
                              Value = Torvoza.Core.ConvertService.ConvertToDecimal(a[valueName]),
                          };


                var allGoods = all.ToList();

                allGoods.ForEach(c =>
                {
                    DataRow drNew = dtPromoDetail.NewRow();
                    drNew["SPromoID"] = promoMainInfo1.SPromoID;
                    drNew["Goods_No"] = c.GoodsNo;
                    drNew["Goods_Name"] = c.GoodsName;
                    drNew["ColorID"] = c.ColorID;
                    drNew["Color"] = c.Color;
                    if (valueName == "UnitPrice")
                    {
                        drNew["UnitPrice"] = c.Value;
                        drNew["IsDiscount"] = false;
                        // In price mode the discount is derived: a value of 150 on goods priced
                        // 200 gives 0.75. Rounding to two places goes away from zero, so 0.125
                        // becomes 0.13, and a goods price of 0 gives discount 0.
                        drNew["Discount"] = c.GetUniPrice == 0 ? 0 : Math.Round(c.Value / c.GetUniPrice, 2, MidpointRounding.AwayFromZero);
                    }
                    if (valueName == "Discount")
                    {
                        // In discount mode the price is derived: goods priced 199 with discount
                        // 0.8 gives 159.2.
                        drNew["UnitPrice"] = Math.Round(c.GetUniPrice * c.Value, 2, MidpointRounding.AwayFromZero);
                        drNew["IsDiscount"] = true;
                        drNew["Discount"] = c.Value;
                    }
                    dtPromoDetail.Rows.Add(drNew);
                });
            }
        }
        private void btnBatchImport_Click(object sender, EventArgs e)
        {
            // A promotion type and a priority are required before importing.
            if (promoMainInfo1.SPromoExTypeID == "")
            {
                Dorvitec.Common.Utility.ShowMessage("促销类型必须设置", "数据检查");
                return;
            }
            if (promoMainInfo1.Priority == "")
            {
                Dorvitec.Common.Utility.ShowMessage("优先级必须设置", "数据检查");
                return;
            }
            this.BatchImport();
        }
        #endregion

        #region 记录切换tabpage时候切换第二tabpage前需要检查权限
        private void tabControlDorvitec1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // Leaving for the goods tab is cancelled without customer rights, so the current page
            // stays selected.
            if (e.Page.Equals(this.tabPromo))
            {
                if (HaveCustomerRight == false)
                {
                    Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许查看!", "提示");
                    e.Cancel = true;
                }
            }
        }
        #endregion

        #region 颜色的editor处理
        private void InitEditors(string value)
        {
            // Builds a new combo box for this goods number. It is assigned to the whole ColorID
            // column, so every row shares the color list of the goods number validated last.
            Dorvitec.PosOne.Dictionary dic = new Dorvitec.PosOne.Dictionary();
            string goodsNo = value;
            RepositoryItemComboBox color = new RepositoryItemComboBox();
            dic.GetDictColor(color, goodsNo);
            color.SelectedIndexChanged += new EventHandler(this.ricbColor_SelectedIndexChanged);
            // After this, HideTextEditor limits entry to picking from the list. The cast to
            // RepositoryItemButtonEdit works because the combo box item derives from it.
            this.gvPromo.Columns["ColorID"].ColumnEdit = color;
            ((RepositoryItemButtonEdit)color).TextEditStyle = TextEditStyles.HideTextEditor;
        }
        private void ricbColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items read "id：name" with a full-width colon. Picking "A1：Black" leaves "A1" in the
            // cell and writes "Black" to Color.
            string value = this.gvPromo.EditingValue.ToString().Trim();
            string[] str = value.Split('：');
            string ColorID = str[0];
            this.gvPromo.EditingValue = ColorID;
            string strColorValue = GetColorNameByID(ColorID);
            this.gvPromo.SetRowCellValue(this.gvPromo.FocusedRowHandle, "Color", strColorValue);
        }

        private string GetColorNameByID(string colorID)
        {
            // Scans every item and ignores those without the colon. The last match wins, and the
            // result is "" when none matches.
            RepositoryItemComboBox rmicColor = (RepositoryItemComboBox)this.gvPromo.Columns["ColorID"].ColumnEdit;
            string str = "";
            string[] alColor;
            foreach (string tag in rmicColor.Items)
            {
                alColor = tag.Split('：');
                if (alColor.Length > 1)
                {
                    if (alColor[0] == colorID)
                    {
                        str = alColor[1];
                    }
                }
            }
            return str;
        }
        #endregion

        #region 动态调整第三层/第四层tabpage控件是否显示
        int y;
        bool IsRestSize = false;
        private void tabControlDorvitec1_MouseDown(object sender, MouseEventArgs e)
        {
            // A left-button press records the pointer's Y and starts a resize drag.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                IsRestSize = true;
                y = e.Y;
            }
        }
        private void tabControlDorvitec1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && IsRestSize)
            {
                // Moving up by d pixels grows the height by d and moves the top up by d, so the
                // bottom edge stays put. The height must stay above 25 and the top below 50; for
                // example, a press at Y 10 moved to 4 adds 6 to the height and raises the top by
                // 6, and X is set to 0.
                if (25 < tabControlDorvitec1.Height + y - e.Y && tabControlDorvitec1.Location.Y + e.Y - y > 50)
                {
                    tabControlDorvitec1.Height = (tabControlDorvitec1.Height + (y - e.Y));
                    tabControlDorvitec1.Location.Offset(0, e.Y - y);
                    tabControlDorvitec1.Location = new Point(0, tabControlDorvitec1.Location.Y + e.Y - y);
                }
                // The anchor stays at the press point, because the control moves with the cursor
                // and the cursor stays at that point relative to the control.
            }
        }
        private void tabControlDorvitec1_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the left button ends the drag.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                IsRestSize = false;
            }
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Container for designer components, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, then the base class finishes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and attaches the grid, tab, check box, button and Load handlers. The
        /// tab pages are added in the order customers, goods (tabPromo), VIP and overlap, which
        /// matches the indices 0, 1 and 2 that CheckSaveData selects.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCustomer = new Dorvitec.Windows.LabelDorvitec();
            this.txtIsPostedTag = new Dorvitec.Windows.TextBoxDorvitec();
            this.promoMainInfo1 = new PromoMainInfo();
            this.gbxOptions = new Dorvitec.Windows.GroupBoxDorvitec();
            this.chkOnlyVIP = new DevExpress.XtraEditors.CheckEdit();
            this.chkOverlayAll = new DevExpress.XtraEditors.CheckEdit();
            this.txtDigits = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chkRestoreDpPrice = new Dorvitec.Windows.CheckBoxDorvitec();
            this.chkVipNotIntegral = new Dorvitec.Windows.CheckBoxDorvitec();
            this.chkVipNotDiscount = new Dorvitec.Windows.CheckBoxDorvitec();
            this.tabControlDorvitec1 = new Dorvitec.Windows.TabControlDorvitec();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.promoCustomerCondition1 = new PromoCustomerCondition();
            this.tabPromo = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnBatchImport = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.txtData = new DevExpress.XtraEditors.TextEdit();
            this.chkDiscount = new DevExpress.XtraEditors.CheckEdit();
            this.dgPromo = new Dorvitec.Windows.DataGridViewDorvitec();
            this.gvPromo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDiscount = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.promoVIPCondition1 = new PromoVIPCondition();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.dgRepeat = new DevExpress.XtraGrid.GridControl();
            this.gvRepeat = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnRepeat = new DevExpress.XtraEditors.SimpleButton();
            this.txtIsCancelTag = new Dorvitec.Windows.TextBoxDorvitec();
            this.showDataControl1 = new ShowDataControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsPostedTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).BeginInit();
            this.gbxOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyVIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverlayAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDigits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRestoreDpPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVipNotIntegral.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVipNotDiscount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDorvitec1)).BeginInit();
            this.tabControlDorvitec1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.tabPromo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDiscount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPromo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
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
            this.lblCustomer.Size = new System.Drawing.Size(649, 20);
            this.lblCustomer.TabIndex = 5;
            this.lblCustomer.Text = "26 - 零售价促销(到颜色)";
            this.lblCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIsPostedTag
            // 
            this.txtIsPostedTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIsPostedTag.EditValue = "未审核";
            this.txtIsPostedTag.Enabled = false;
            this.txtIsPostedTag.Location = new System.Drawing.Point(562, 1);
            this.txtIsPostedTag.Name = "txtIsPostedTag";
            this.txtIsPostedTag.Properties.Appearance.BorderColor = System.Drawing.Color.Blue;
            this.txtIsPostedTag.Properties.Appearance.Font = new System.Drawing.Font("黑体", 12F);
            this.txtIsPostedTag.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.txtIsPostedTag.Properties.Appearance.Options.UseBorderColor = true;
            this.txtIsPostedTag.Properties.Appearance.Options.UseFont = true;
            this.txtIsPostedTag.Properties.Appearance.Options.UseForeColor = true;
            this.txtIsPostedTag.Properties.Appearance.Options.UseTextOptions = true;
            this.txtIsPostedTag.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtIsPostedTag.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtIsPostedTag.Size = new System.Drawing.Size(63, 22);
            this.txtIsPostedTag.TabIndex = 72;
            // 
            // promoMainInfo1
            // 
            this.promoMainInfo1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.promoMainInfo1.BalanceDiscount = new decimal(new int[] { 1, 0, 0, 0 });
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
            this.promoMainInfo1.Size = new System.Drawing.Size(648, 230);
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
            // gbxOptions
            // 
            this.gbxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxOptions.Controls.Add(this.chkOnlyVIP);
            this.gbxOptions.Controls.Add(this.chkOverlayAll);
            this.gbxOptions.Controls.Add(this.txtDigits);
            this.gbxOptions.Controls.Add(this.labelControl1);
            this.gbxOptions.Controls.Add(this.chkRestoreDpPrice);
            this.gbxOptions.Controls.Add(this.chkVipNotIntegral);
            this.gbxOptions.Controls.Add(this.chkVipNotDiscount);
            this.gbxOptions.Location = new System.Drawing.Point(4, 258);
            this.gbxOptions.Name = "gbxOptions";
            this.gbxOptions.Size = new System.Drawing.Size(639, 55);
            this.gbxOptions.TabIndex = 74;
            this.gbxOptions.Text = "促销选项";
            // 
            // chkOnlyVIP
            // 
            this.chkOnlyVIP.Location = new System.Drawing.Point(378, 26);
            this.chkOnlyVIP.Name = "chkOnlyVIP";
            this.chkOnlyVIP.Properties.Caption = "只能会员参加";
            this.chkOnlyVIP.Size = new System.Drawing.Size(109, 19);
            this.chkOnlyVIP.TabIndex = 84;
            // 
            // chkOverlayAll
            // 
            this.chkOverlayAll.Location = new System.Drawing.Point(302, 26);
            this.chkOverlayAll.Name = "chkOverlayAll";
            this.chkOverlayAll.Properties.Caption = "叠加全部";
            this.chkOverlayAll.Size = new System.Drawing.Size(75, 19);
            this.chkOverlayAll.TabIndex = 83;
            // 
            // txtDigits
            // 
            this.txtDigits.Location = new System.Drawing.Point(531, 27);
            this.txtDigits.Name = "txtDigits";
            this.txtDigits.Properties.Mask.EditMask = "\\d*";
            this.txtDigits.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDigits.Properties.Mask.ShowPlaceHolders = false;
            this.txtDigits.Size = new System.Drawing.Size(100, 20);
            this.txtDigits.TabIndex = 6;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(489, 30);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "小数位";
            // 
            // chkRestoreDpPrice
            // 
            this.chkRestoreDpPrice.Location = new System.Drawing.Point(190, 26);
            this.chkRestoreDpPrice.Name = "chkRestoreDpPrice";
            this.chkRestoreDpPrice.Properties.AutoWidth = true;
            this.chkRestoreDpPrice.Properties.Caption = "会员还原吊牌价";
            this.chkRestoreDpPrice.Size = new System.Drawing.Size(106, 19);
            this.chkRestoreDpPrice.TabIndex = 4;
            this.chkRestoreDpPrice.CheckedChanged += new System.EventHandler(this.chkRestoreDpDiscount_CheckedChanged);
            // 
            // chkVipNotIntegral
            // 
            this.chkVipNotIntegral.Location = new System.Drawing.Point(102, 26);
            this.chkVipNotIntegral.Name = "chkVipNotIntegral";
            this.chkVipNotIntegral.Properties.AutoWidth = true;
            this.chkVipNotIntegral.Properties.Caption = "会员不积分";
            this.chkVipNotIntegral.Size = new System.Drawing.Size(82, 19);
            this.chkVipNotIntegral.TabIndex = 4;
            // 
            // chkVipNotDiscount
            // 
            this.chkVipNotDiscount.Location = new System.Drawing.Point(14, 26);
            this.chkVipNotDiscount.Name = "chkVipNotDiscount";
            this.chkVipNotDiscount.Properties.AutoWidth = true;
            this.chkVipNotDiscount.Properties.Caption = "会员不打折";
            this.chkVipNotDiscount.Size = new System.Drawing.Size(82, 19);
            this.chkVipNotDiscount.TabIndex = 3;
            this.chkVipNotDiscount.CheckedChanged += new System.EventHandler(this.chkVipNotDiscount_CheckedChanged);
            // 
            // tabControlDorvitec1
            // 
            this.tabControlDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlDorvitec1.Location = new System.Drawing.Point(4, 316);
            this.tabControlDorvitec1.Margin = new System.Windows.Forms.Padding(1);
            this.tabControlDorvitec1.Name = "tabControlDorvitec1";
            this.tabControlDorvitec1.SelectedTabPage = this.xtraTabPage1;
            this.tabControlDorvitec1.Size = new System.Drawing.Size(645, 170);
            this.tabControlDorvitec1.TabIndex = 75;
            this.tabControlDorvitec1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.tabPromo,
            this.xtraTabPage3,
            this.xtraTabPage2});
            this.tabControlDorvitec1.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabControlDorvitec1_SelectedPageChanging);
            this.tabControlDorvitec1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControlDorvitec1_MouseDown);
            this.tabControlDorvitec1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabControlDorvitec1_MouseMove);
            this.tabControlDorvitec1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabControlDorvitec1_MouseUp);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.promoCustomerCondition1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(639, 141);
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
            this.promoCustomerCondition1.Size = new System.Drawing.Size(639, 141);
            this.promoCustomerCondition1.TabIndex = 0;
            // 
            // tabPromo
            // 
            this.tabPromo.Controls.Add(this.layoutControl1);
            this.tabPromo.Name = "tabPromo";
            this.tabPromo.Size = new System.Drawing.Size(639, 90);
            this.tabPromo.Text = "&2.促销货品";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnBatchImport);
            this.layoutControl1.Controls.Add(this.btnOK);
            this.layoutControl1.Controls.Add(this.txtData);
            this.layoutControl1.Controls.Add(this.chkDiscount);
            this.layoutControl1.Controls.Add(this.dgPromo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(639, 90);
            this.layoutControl1.TabIndex = 14;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnBatchImport
            // 
            this.btnBatchImport.Location = new System.Drawing.Point(309, 12);
            this.btnBatchImport.Name = "btnBatchImport";
            this.btnBatchImport.Size = new System.Drawing.Size(72, 22);
            this.btnBatchImport.StyleController = this.layoutControl1;
            this.btnBatchImport.TabIndex = 81;
            this.btnBatchImport.Text = "\u3000导入\u3000";
            this.btnBatchImport.ToolTip = "导入列为:货号,颜色,零售价";
            this.btnBatchImport.Click += new System.EventHandler(this.btnBatchImport_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(227, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(78, 22);
            this.btnOK.StyleController = this.layoutControl1;
            this.btnOK.TabIndex = 80;
            this.btnOK.Text = "\u3000确定\u3000";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtData
            // 
            this.txtData.Location = new System.Drawing.Point(154, 12);
            this.txtData.Name = "txtData";
            this.txtData.Properties.Mask.EditMask = "\\d*.?\\d*";
            this.txtData.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtData.Properties.Mask.ShowPlaceHolders = false;
            this.txtData.Size = new System.Drawing.Size(69, 20);
            this.txtData.StyleController = this.layoutControl1;
            this.txtData.TabIndex = 79;
            // 
            // chkDiscount
            // 
            this.chkDiscount.EditValue = true;
            this.chkDiscount.Location = new System.Drawing.Point(12, 12);
            this.chkDiscount.Name = "chkDiscount";
            this.chkDiscount.Properties.Caption = "折扣方式";
            this.chkDiscount.Size = new System.Drawing.Size(75, 19);
            this.chkDiscount.StyleController = this.layoutControl1;
            this.chkDiscount.TabIndex = 78;
            this.chkDiscount.CheckedChanged += new System.EventHandler(this.chkDiscount_CheckedChanged);
            // 
            // dgPromo
            // 
            this.dgPromo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgPromo.Location = new System.Drawing.Point(12, 38);
            this.dgPromo.MainView = this.gvPromo;
            this.dgPromo.Name = "dgPromo";
            this.dgPromo.Size = new System.Drawing.Size(615, 40);
            this.dgPromo.TabIndex = 77;
            this.dgPromo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPromo});
            // 
            // gvPromo
            // 
            this.gvPromo.GridControl = this.dgPromo;
            this.gvPromo.IndicatorWidth = 40;
            this.gvPromo.Name = "gvPromo";
            this.gvPromo.OptionsBehavior.Editable = false;
            this.gvPromo.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gvPromo.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvPromo.OptionsSelection.MultiSelect = true;
            this.gvPromo.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvPromo.OptionsView.ShowGroupPanel = false;
            this.gvPromo.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvPromo_CustomDrawCell);
            this.gvPromo.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gvPromo_InitNewRow);
            this.gvPromo.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvPromo_CellValueChanged);
            this.gvPromo.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gvPromo_ValidatingEditor);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.lciDiscount,
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(639, 90);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.dgPromo;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(619, 44);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.chkDiscount;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(79, 26);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // lciDiscount
            // 
            this.lciDiscount.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lciDiscount.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lciDiscount.Control = this.txtData;
            this.lciDiscount.CustomizationFormText = "统一折扣：";
            this.lciDiscount.Location = new System.Drawing.Point(79, 0);
            this.lciDiscount.Name = "lciDiscount";
            this.lciDiscount.Size = new System.Drawing.Size(136, 26);
            this.lciDiscount.Text = "统一折扣：";
            this.lciDiscount.TextSize = new System.Drawing.Size(60, 14);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnOK;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(215, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(82, 26);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.btnBatchImport;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(297, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(76, 26);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(373, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(246, 26);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.promoVIPCondition1);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(639, 90);
            this.xtraTabPage3.Text = "&5.促销会员";
            // 
            // promoVIPCondition1
            // 
            this.promoVIPCondition1.DataSource = null;
            this.promoVIPCondition1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.promoVIPCondition1.Location = new System.Drawing.Point(0, 0);
            this.promoVIPCondition1.Name = "promoVIPCondition1";
            this.promoVIPCondition1.Size = new System.Drawing.Size(639, 90);
            this.promoVIPCondition1.TabIndex = 0;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.dgRepeat);
            this.xtraTabPage2.Controls.Add(this.btnRepeat);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(639, 90);
            this.xtraTabPage2.Text = "叠加";
            // 
            // dgRepeat
            // 
            this.dgRepeat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgRepeat.Location = new System.Drawing.Point(3, 29);
            this.dgRepeat.MainView = this.gvRepeat;
            this.dgRepeat.Name = "dgRepeat";
            this.dgRepeat.Size = new System.Drawing.Size(633, 59);
            this.dgRepeat.TabIndex = 9;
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
            this.btnRepeat.Location = new System.Drawing.Point(3, 3);
            this.btnRepeat.Name = "btnRepeat";
            this.btnRepeat.Size = new System.Drawing.Size(75, 23);
            this.btnRepeat.TabIndex = 8;
            this.btnRepeat.Text = "叠加";
            this.btnRepeat.Click += new System.EventHandler(this.btnRepeat_Click);
            // 
            // txtIsCancelTag
            // 
            this.txtIsCancelTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIsCancelTag.EditValue = "未取消";
            this.txtIsCancelTag.Enabled = false;
            this.txtIsCancelTag.Location = new System.Drawing.Point(493, 1);
            this.txtIsCancelTag.Name = "txtIsCancelTag";
            this.txtIsCancelTag.Properties.Appearance.BorderColor = System.Drawing.Color.Blue;
            this.txtIsCancelTag.Properties.Appearance.Font = new System.Drawing.Font("黑体", 12F);
            this.txtIsCancelTag.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.txtIsCancelTag.Properties.Appearance.Options.UseBorderColor = true;
            this.txtIsCancelTag.Properties.Appearance.Options.UseFont = true;
            this.txtIsCancelTag.Properties.Appearance.Options.UseForeColor = true;
            this.txtIsCancelTag.Properties.Appearance.Options.UseTextOptions = true;
            this.txtIsCancelTag.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtIsCancelTag.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtIsCancelTag.Size = new System.Drawing.Size(63, 22);
            this.txtIsCancelTag.TabIndex = 76;
            // 
            // showDataControl1
            // 
            this.showDataControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.showDataControl1.Language = "A";
            this.showDataControl1.Location = new System.Drawing.Point(4, 489);
            this.showDataControl1.Name = "showDataControl1";
            this.showDataControl1.ReturnID = 0;
            this.showDataControl1.ReturnMessage = "没有数据";
            this.showDataControl1.Size = new System.Drawing.Size(645, 38);
            this.showDataControl1.TabIndex = 78;
            // 
            // FormPromotions26
            // 
            this.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.Controls.Add(this.tabControlDorvitec1);
            this.Controls.Add(this.showDataControl1);
            this.Controls.Add(this.txtIsCancelTag);
            this.Controls.Add(this.gbxOptions);
            this.Controls.Add(this.promoMainInfo1);
            this.Controls.Add(this.txtIsPostedTag);
            this.Controls.Add(this.lblCustomer);
            this.Name = "FormPromotions26";
            this.Size = new System.Drawing.Size(649, 530);
            this.Load += new System.EventHandler(this.FormPromotions7_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtIsPostedTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).EndInit();
            this.gbxOptions.ResumeLayout(false);
            this.gbxOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyVIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverlayAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDigits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRestoreDpPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVipNotIntegral.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVipNotDiscount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDorvitec1)).EndInit();
            this.tabControlDorvitec1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.tabPromo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDiscount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPromo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRepeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRepeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsCancelTag.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Controls created by InitializeComponent and referenced throughout the form.
        /// </summary>
        private Dorvitec.Windows.LabelDorvitec lblCustomer;
        private Dorvitec.Windows.TextBoxDorvitec txtIsPostedTag;
        private PromoMainInfo promoMainInfo1;
        private Dorvitec.Windows.GroupBoxDorvitec gbxOptions;
        private Dorvitec.Windows.TabControlDorvitec tabControlDorvitec1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage tabPromo;
        private PromoCustomerCondition promoCustomerCondition1;
        private Dorvitec.Windows.TextBoxDorvitec txtIsCancelTag;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// Hosts gvPromo and is bound to the SPromoExSpType26 table by DisplayData.
        /// </summary>
        private Dorvitec.Windows.DataGridViewDorvitec dgPromo;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPromo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private Dorvitec.Windows.CheckBoxDorvitec chkVipNotIntegral;
        private Dorvitec.Windows.CheckBoxDorvitec chkVipNotDiscount;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl dgRepeat;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRepeat;
        private DevExpress.XtraEditors.SimpleButton btnRepeat;
        /// <summary>
        /// Its regex mask allows only digits; the text is saved as the Digits option.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtDigits;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Dorvitec.Windows.CheckBoxDorvitec chkRestoreDpPrice;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        /// <summary>
        /// Regex-masked input for the uniform value that btnOK converts to a decimal.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtData;
        private DevExpress.XtraEditors.CheckEdit chkDiscount;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem lciDiscount;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton btnBatchImport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private ShowDataControl showDataControl1;
        private DevExpress.XtraEditors.CheckEdit chkOverlayAll;
        private DevExpress.XtraEditors.CheckEdit chkOnlyVIP;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private PromoVIPCondition promoVIPCondition1;
        #endregion
    }
}
