/*
 * Runs the editing panel for retail-price promotion bills of type "7". It lists bills found
 * through a search dialog, loads one bill into a DataSet, spreads that data over the header,
 * option, store, goods, VIP and overlap controls, and writes it back through the SPromoEx agent
 * service. DisplayData replaces the shared _DsMain on each load and rebinds the grids to its
 * tables, so grid edits, AddData, btnOK and the imports all change that dataset in place.
 * SetBillData copies the header and option controls into it just before Save. ButtonsClick
 * receives the toolbar actions and moves _BillState, _BillID, the posted and cancelled flags and
 * the editors' enabled state together, while HaveCustomerRight, recomputed per loaded bill, gates
 * delete, post, cancel and the goods tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.IO;
using Dorvitec.Common;
using Dorvitec.Windows;
using Dorvitec.Pos;
using Dorvitec.Generic;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
using Torvoza.Controls;
using Dorvitec.Generic.WsDorvitecGeneric;
using Aspose.Cells;
using Dorvitec.Generic.WsDorvitecPos;
using Torvoza.Core;
using static Torvoza.Eip.LanguageManager;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace RentaNor
{
    /// <summary>
    /// Holds one bill at a time in _DsMain. The controls are bound straight to that dataset's
    /// tables, so a new DisplayData call drops any unsaved edits of the previous bill. Toolbar
    /// actions arrive through ButtonsClick, and the bill list at the top arrives through
    /// LookupGridTools_FocusedRowChanged.
    /// </summary>
    public class FormPromotions7 : AreaWorkBase
    {
        /// <summary>
        /// FormPromotions7类，零售价促销管理类，继承Regent.Windows.AreaWorkBase。
        /// </summary>

        #region 私有变量

        private const string ModuleID = "SpromoRetailPrice";              //模块编号
        static public AreaWorkBase MyAreaWorkBase = null;             //父类面板
        /// <summary>
        /// Name of the detail table in the bill dataset that holds one price row per goods number
        /// or goods group. dgPromo is bound to it, CheckSaveData checks its prices, and ClearUI
        /// empties it.
        /// </summary>
        private const string SPromoExSpType = "SPromoExSpType7";
        /// <summary>
        /// Promotion type written into every saved header row. It also filters the search dialog
        /// and picks the type text shown when a new bill is added.
        /// </summary>
        private const string SPromoTypeID = "7";
        private Dorvitec.Generic.WsDorvitecGeneric.Customer[] _Customers;                   //店铺数组
        /// <summary>
        /// Number of the bill on screen. Display, Add, Save and an accepted Copy set it. It stays
        /// an empty string until one of them runs, and ButtonCopyMethod tests for that empty value
        /// before copying.
        /// </summary>
        private string _BillID = "";

        /// <summary>
        /// Web service client that gvPromo_ValidatingEditor calls once per edited Discount or
        /// UnitPrice cell to read a goods number's list price.
        /// </summary>
        WebServiceDorvitecGeneric wsDorvitecGeneric = new WebServiceDorvitecGeneric();

        /// <summary>
        /// Bill list shown at the top of the panel. Its FocusedRowChanged event opens the search
        /// dialog instead of loading a bill, and SetControlStatus disables it while a bill is being
        /// edited.
        /// </summary>
        private LookupGridTools _FindTools;

        /// <summary>
        /// Mirrors the Posted field of the loaded header. It is pushed to the button tools so they
        /// can choose which buttons to show, and ClearUI resets it to false.
        /// </summary>
        private bool _IsPosted = false;
        /// <summary>
        /// Mirrors the Cancel field of the loaded header and drives the cancel tag and the button
        /// tools in the same way that _IsPosted does.
        /// </summary>
        private bool _IsCancel = false;
        private DataSet _MasterData = new DataSet();
        /// <summary>
        /// True when the user's store rights cover the loaded bill. DisplayData recomputes it, and
        /// Add sets it to true because a new bill has no stored rows to check. Delete, Post and
        /// Cancel refuse when it is false, and tabControlDorvitec1_SelectedPageChanging blocks the
        /// goods tab.
        /// </summary>
        bool HaveCustomerRight = true;
        /// <summary>
        /// Dataset of the bill on screen, with the header in Tables[0] and the option, customer,
        /// condition, detail, VIP, date and overlap tables found by name. It is null until the
        /// first DisplayData call, and FormPromotions7_Load makes that call with an empty id.
        /// </summary>
        private DataSet _DsMain;
        #endregion
        List<object[]> cells = new List<object[]>();
        /// <summary>
        /// Bill number handed to the second constructor. FormPromotions7_Load displays it when it
        /// is not empty.
        /// </summary>
        string _handleBill = "";

        #region 构造方法
        /// <summary>
        /// The order of these calls matters. MainConsole must be set before LoadThisWorkToFrame
        /// reads its language, and SetControlStatus can only run after LoadThisWorkToFrame has
        /// created _FindTools, because it sets _FindTools.Enabled.
        /// </summary>
        public FormPromotions7(FormConsoleBase parentForm)
        {
            InitializeComponent();
            this.MainConsole = parentForm;
            this.LoadThisWorkToFrame();
            SetControlStatus(false);
            #region

            // The focused row of the goods-condition grid decides which detail price rows gvPromo
            // shows, through the GroupID filter that gvDetail_FocusedRowChanged applies.
            this.promoGoodsCondition1.gvDetail.FocusedRowChanged += new FocusedRowChangedEventHandler(gvDetail_FocusedRowChanged);
            this.promoGoodsCondition1.gvDetail.InitNewRow += new InitNewRowEventHandler(gvDetail_InitNewRow);
            // The goods-condition control reports its Add, Modify and Delete actions through this
            // event, and promoGoodsCondition1_Click turns them into AddData and DeleteData calls
            // on the detail table.
            promoGoodsCondition1.Click += promoGoodsCondition1_Click;
            // Keeps the filter bar hidden, so the GroupID filter that gvDetail_FocusedRowChanged
            // puts on gvPromo does not show a filter panel under the grid.
            gvPromo.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            #endregion

        }


        /// <summary>
        /// Chains to the main constructor. The stored bill is loaded later in FormPromotions7_Load,
        /// after the grids have been bound and configured.
        /// </summary>
        public FormPromotions7(FormConsoleBase parentForm, string handleBill) : this(parentForm)
        {
            _handleBill = handleBill;
        }
        #endregion

        /// <summary>
        /// 方法: 进销存处理类单据，所有的设计都是这样的。　　
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            // Any exception while the tools are built is shown through ExceptionManager and then
            // swallowed, so the constructor goes on to SetControlStatus.
            try
            {
                #region

                Language = MainConsole.globalDorvitec.LanguageID;

                #region 工具条

                // Clears existing work tools before the top and right tools are installed.
                // LoadWorkTools at the end then places the tools assigned in between.
                ClearWorkTools();

                _FindTools = new LookupGridTools(this, ModuleID);
                _FindTools.WorkType = ShopWorkType.InOut;          //单据列表工具
                // The top slot holds the bill list. Its focused-row event is handled by
                // LookupGridTools_FocusedRowChanged, which runs a search rather than loading the
                // focused bill.
                this[ToolsPosition.Top] = _FindTools;              //单据列表
                _FindTools.FocusedRowChanged += new EventHandler<ObjectEventArgs>(LookupGridTools_FocusedRowChanged);

                this[ToolsPosition.Right] = new ShopButtonTools(this, ModuleID);      //动作按钮
                ShopButtonTools bt = (ShopButtonTools)this[ToolsPosition.Right];
                bt.ShowExportButton = false;
                bt.ShowImportButton = false;
                bt.ShowPrintButton = false;
                bt.ShowBarcodeButton = false;
                bt.ShowCopyButton = true;
                // The cancel button appears only when the user holds the module right checked
                // here. The copy button is switched on, while export, import, print and barcode
                // are hidden.
                bt.ShowCancelButton = Dorvitec.Generic.GlobalDorvitec.GlobalDorvitecObject.RightListObject.IsHaveModuleRight("SpromoExUndoAction");
                LoadWorkTools();

                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                Dorvitec.Common.ExceptionManager.ShowMessage(ex.Message, this.Text, ex.ToString());
            }
        }

        /// <summary>
        /// Opens the promotion search dialog limited to type 7. If the user accepts, it runs
        /// SPromoEx.Find with the dialog's filter table and rebuilds the bill list from the result,
        /// copying the id, flags, texts and three dates. The dates are written as yyyy-MM-dd
        /// strings. Bills are loaded only when the "Display" button later reaches ButtonsClick.
        /// </summary>
        void LookupGridTools_FocusedRowChanged(object sender, ObjectEventArgs e)
        {
            FindPromo frm = new FindPromo(base.MainConsole.globalDorvitec);
            frm.Type = SPromoTypeID;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                DataTable dt = Torvoza.Fgs.Agent.SPromoEx.Find(frm.FilterTable);
                DataTable dtw = _FindTools.DataSource;
                // Clears the lookup's own table in place, so its columns stay as they are and an
                // empty search result leaves an empty list.
                dtw.Rows.Clear();
                foreach (DataRow r in dt.Rows)
                {
                    DataRow dw = dtw.NewRow();
                    dw["Bill"] = r["SPromoID"];
                    dw["Posted"] = r["Posted"];
                    dw["Date"] = Convert.ToDateTime(r["SPromo_Date"]).ToString("yyyy-MM-dd");
                    dw["Remark"] = r["Remark"];
                    dw["Description"] = r["Description"];
                    dw["SPromoTypeName"] = r["SPromoTypeName"];
                    dw["Cancel"] = r["Cancel"];
                    dw["TakeEffectDate"] = Convert.ToDateTime(r["TakeEffectDate"]).ToString("yyyy-MM-dd");
                    dw["LapseDate"] = Convert.ToDateTime(r["LapseDate"]).ToString("yyyy-MM-dd");

                    dtw.Rows.Add(dw);
                }
                _FindTools.DataSource = dtw;
            }
        }

        #region events
        /// <summary>
        /// Runs once, when the panel loads. The overlap tab is hidden. DisplayData("") binds the
        /// grids to the tables of an empty bill so that GridSetting finds the named columns, then
        /// ClearUI and SetControlStatus(false) leave a blank, read-only panel. When a bill number
        /// was passed to the constructor, it is displayed and the buttons are set for it.
        /// </summary>
        private void FormPromotions7_Load(object sender, EventArgs e)
        {
            xtraTabPage2.PageVisible = false;
            DisplayData("");
            GridSetting();
            ClearUI();
            SetControlStatus(false);
            if (_handleBill != "")
            {
                _BillID = _handleBill;
                DisplayData(_handleBill);
                ((ShopButtonTools)this[ToolsPosition.Right]).IsPosted = _IsPosted;
                ((ShopButtonTools)this[ToolsPosition.Right]).SetButtons("NormalState");
            }
        }

        
        #region 界面基本方法

        /// <summary>
        /// Dispatches toolbar actions by button name after the base class has handled them. The
        /// result is false when the user declines a confirmation or when saving fails. Two actions
        /// expect a particular argument type: Display reads the bill id from ObjectEventArgs, and
        /// Delete writes the id into BillOperateEventArgs for the caller.
        /// </summary>
        public override bool ButtonsClick(ButtonDorvitec button, EventArgs e)
        {
            bool bResult = true;

            base.ButtonsClick(button, e);
            switch (button.ButtonName)
            {
                case "Display":

                    // Display loads the chosen bill, passes its posted and cancelled flags to the
                    // button tools, and locks the editors.
                    base._BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.Display;

                    _BillID = (string)((ObjectEventArgs)e).ObjectDorvitec;

                    DisplayData(_BillID);
                    ((ShopButtonTools)this[ToolsPosition.Right]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.Right]).IsCancel = _IsCancel;
                    ((ShopButtonTools)this[ToolsPosition.Right]).SetButtons("NormalState");
                    SetControlStatus(false);


                    break;
                // _BillState must become Add before SetControlStatus runs, because
                // SetControlStatus enables btnRepeat only in Modify state.
                case "Add":
                    base._BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.Add;
                    ((ShopButtonTools)this[ToolsPosition.Right]).IsReset = false;
                    SetControlStatus(true);

                    // ClearUI also resets promoMainInfo1, so the new number and type are written
                    // into it only after the clear.
                    ClearUI();

                    // Asks the server for the next free bill number of the SPromoEx table's
                    // SPromoID column, using the prefix "S".
                    _BillID = Torvoza.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "");
                    promoMainInfo1.SPromoID = _BillID;
                    promoMainInfo1.SPromoExTypeID = Dorvitec.Common.Utility.GetSPromoExTypeByID(SPromoTypeID);
                    HaveCustomerRight = true;
                    break;
                case "Modify":
                    // Setting the Modify state first is what lets SetControlStatus(true) enable
                    // the overlap button.
                    base._BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.Modify;
                    SetControlStatus(true);
                    ((ShopButtonTools)this[ToolsPosition.Right]).IsReset = false;

                    break;
                case "Delete":
                    // The confirmation defaults to No. The store-right check comes after the
                    // confirmation, and a refusal leaves the switch without deleting anything.
                    if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                            break;
                        }
                        ((ShopButtonTools)this[ToolsPosition.Right]).IsReset = true;
                        ((BillOperateEventArgs)e).BillID = _BillID;
                        ButtonDeleteMethod();
                        // Clears the panel after the server delete, because the bill no longer
                        // exists.
                        ClearUI();
                    }
                    else
                    {
                        bResult = false;
                    }
                    break;
                case "Post":
                    // After Post, DisplayData reloads the bill from the server, so the posted tag
                    // and _IsPosted end up reflecting the stored Posted field.
                    if (XtraMessageBox.Show("请确认是否审核", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                            break;
                        }
                        ButtonPostMethod();
                        txtIsPostedTag.Text = "审核";
                        txtIsPostedTag.ForeColor = Color.Red;
                        txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;
                        DisplayData(_BillID);
                        ((ShopButtonTools)this[ToolsPosition.Right]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Right]).SetButtons("NormalState");
                    }
                    else
                    {
                        bResult = false;
                    }
                    break;
                case "Save":
                    // ButtionSaveMethod returns false when validation or the store-right check
                    // fails. The panel then stays in edit state with its data untouched, and false
                    // goes back to the caller.
                    bResult = ButtionSaveMethod();
                    if (bResult)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        base._BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.Display;
                        SetControlStatus(false);
                        ((ShopButtonTools)this[ToolsPosition.Right]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Right]).SetButtons("NormalState");

                    }

                    break;
                case "Reset":
                    // DisplayData replaces _DsMain with the stored copy, which discards every
                    // in-memory edit. If no header row comes back, for example for an added bill
                    // that was never saved, DisplayData clears the panel.
                    if (XtraMessageBox.Show("请确认是否撤消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        base._BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.Display;
                        ((ShopButtonTools)this[ToolsPosition.Right]).IsReset = true;
                        DisplayData(promoMainInfo1.SPromoID);
                        SetControlStatus(false);
                    }
                    else
                    {
                        bResult = false;
                    }

                    break;
                case "Print":

                    break;
                case "Cancel":
                    if (XtraMessageBox.Show("请确认是否取消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                            break;
                        }
                        // Cancels the bill on the server, then reloads it so that the flags pushed
                        // to the button tools come from the stored row.
                        ButtonCancelMethod();
                        DisplayData(_BillID);
                        ((ShopButtonTools)this[ToolsPosition.Right]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Right]).IsCancel = _IsCancel;
                        ((ShopButtonTools)this[ToolsPosition.Right]).SetButtons("NormalState");
                        txtIsCancelTag.Text = "取消";
                        txtIsCancelTag.ForeColor = Color.Red;
                        txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
                    }
                    break;
                case "Close":
                    // Closes the hosting console, not only this panel.
                    this.MainConsole.Close();
                    break;
                case "Copy":
                    ButtonCopyMethod();
                    break;
                default:
                    break;
            }
            return bResult;
        }

        //阻止FormMain中的快捷键事件
        /// <summary>
        /// 阻止主窗口的快捷键
        /// </summary>
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            e.Handled = false;
        }

        #endregion

        #region private functions

        /// <summary>
        /// 初始化
        /// </summary>
        private void ClearUI()
        {
            // Resets every editor to a blank bill without rebinding anything. The grids keep
            // pointing at the same _DsMain tables, so the rows added next go into those tables.
            showDataControl1.Reset();

            //促销选项
            chkVipNotDiscount.Checked = false;
            chkVipNotIntegral.Checked = false;
            txtDigits.Text = "";
            chkRestoreDpPrice.Checked = false;

            txtData.Text = "";

            chkOverlayAll.Checked = false;
            chkSpecPrice.Checked = false;
            chkOnlyVIP.Checked = false;
            chkCantUseValueCard.Checked = false;

            promoMainInfo1.Reset();
            promoCustomerCondition1.Reset();
            promoGoodsCondition1.Reset();
            promoVIPCondition1.Reset();

            // _DsMain is null only before the first DisplayData call. Only these three tables are
            // emptied here; the condition controls clear their own data through the Reset calls
            // above.
            if (_DsMain != null)
            {
                _DsMain.Tables["SPromoExOverlap"].Rows.Clear();
                _DsMain.Tables[SPromoExSpType].Rows.Clear();
                _DsMain.Tables["SPromoExGoodsContent"].Rows.Clear();
            }

            // Resets the flags and sets both tags to their blue "not posted" and "not cancelled"
            // look, the same look DisplayData uses for a bill with both flags false.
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
        /// 设置控件的状态
        /// </summary>
        /// <param name="enabled"></param>
        private void SetControlStatus(bool enabled)
        {
            chkVipNotDiscount.Enabled = enabled;
            chkVipNotIntegral.Enabled = enabled;
            txtDigits.Enabled = enabled;
            chkRestoreDpPrice.Enabled = enabled;

            chkDiscount.Enabled = enabled;
            txtData.Enabled = enabled;
            btnOK.Enabled = enabled;
            btnBatchImport.Enabled = enabled;

            promoMainInfo1.Enabled = enabled;
            promoCustomerCondition1.SetControlStatus(enabled);
            promoGoodsCondition1.SetControlStatus(enabled);
            promoVIPCondition1.SetControlStatus(enabled);

            // A read-only grid also turns off the add and delete keys in gvPromo_KeyDown, because
            // that handler checks Editable.
            gvPromo.OptionsBehavior.Editable = enabled;

            // Hides the condition group selector in both states, whatever the value of enabled.
            promoGoodsCondition1.GroupVisible = false;
            // The overlap button is enabled only when an existing bill is being modified. It stays
            // disabled for Add and Display, so _BillState must be set before this method is
            // called.
            if (base._BillState == Dorvitec.Generic.WsDorvitecModule.ObjectState.Modify)
            {
                btnRepeat.Enabled = true;
            }
            else
            {
                btnRepeat.Enabled = false;
            }
            // The bill list works the opposite way to the editors: it is locked while editing, so
            // another bill cannot be picked with unsaved changes on screen.
            _FindTools.Enabled = !enabled;

            chkOverlayAll.Enabled = enabled;
            chkSpecPrice.Enabled = enabled;
            chkOnlyVIP.Enabled = enabled;
            chkCantUseValueCard.Enabled = enabled;
            chkCantExchange.Enabled = enabled;

        }

        /// <summary>
        /// 保存按钮处理
        /// </summary>
        private bool ButtionSaveMethod()
        {
            // Runs validation first, then copies the header and options into _DsMain with
            // SetBillData, so that both the rights check and Save see the final data.
            if (!CheckSaveData())
            {
                return false;
            }
            this.SetBillData(_DsMain);
            // The customer table is copied because a DataTable can belong to only one DataSet at a
            // time, and the original already belongs to _DsMain.
            DataTable dt = _DsMain.Tables["SPromoExCustomer"].Copy();
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);

            if (!Torvoza.Fgs.Agent.SPromoEx.CheckCustomerRight(base.MainConsole.globalDorvitec.UserID, ds))
            {
                Dorvitec.Common.Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
                return false;
            }

            // Modify tells Save whether to update an existing bill or insert the new one prepared
            // by Add.
            bool modify = false;
            if (base._BillState == Dorvitec.Generic.WsDorvitecModule.ObjectState.Modify)
            {
                modify = true;
            }

            // Save returns the stored bill number. The panel then reloads that bill, which also
            // refreshes the flags and HaveCustomerRight from the server.
            _BillID = Torvoza.Fgs.Agent.SPromoEx.Save(_DsMain, modify, promoMainInfo1.SPromoID, base.MainConsole.globalDorvitec.UserID);

            promoMainInfo1.SPromoID = _BillID;
            DisplayData(_BillID);
            return true;
        }

        /// <summary>
        /// 到数据控件中获取数据来保存数据
        /// </summary>
        bool CheckSaveData()
        {

            // Checks run in order and stop at the first failure, showing a message and sometimes
            // switching to the tab that needs input. Date type 2 needs at least one selected year,
            // month and day.
            if (promoMainInfo1.SpDateType == 2)
            {
                if (!GenericObject.IsHasRow(promoMainInfo1.YearDataSource))
                {
                    Dorvitec.Common.Utility.ShowMessage("请选择促销年份", "数据检查");
                    return false;
                }
                if (!GenericObject.IsHasRow(promoMainInfo1.MonthDataSource))
                {
                    Dorvitec.Common.Utility.ShowMessage("请选择促销月份", "数据检查");
                    return false;
                }
                if (!GenericObject.IsHasRow(promoMainInfo1.DayDataSource))
                {
                    Dorvitec.Common.Utility.ShowMessage("请选择促销日期", "数据检查");
                    return false;
                }
            }

            if (promoMainInfo1.TakeEffectDate > promoMainInfo1.LapseDate)
            {
                Dorvitec.Common.Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }

            // The value must be in the range (0, 1]: 1 passes, while 0 and 1.2 both fail.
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

            // Requires at least one detail price row and opens the goods tab when there is none.
            if (!checkPromoMathod())
            {
                Dorvitec.Common.Utility.ShowMessage("请设置促销方式", "数据检查");
                tabControlDorvitec1.SelectedTabPageIndex = 1;
                return false;
            }
            else
            {
                if (!checkCustomer())
                {
                    // In non-agent mode an empty store list can be accepted as "all stores" after
                    // a Yes/No prompt. In agent mode at least one store is required.
                    if (!GlobalDorvitec.IsAgentMode)
                    {
                        if (Dorvitec.Common.Utility.ShowMessage("没有选择促销店铺，是否按所有店铺进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            tabControlDorvitec1.SelectedTabPageIndex = 0;
                            return false;
                        }
                    }
                    else
                    {
                        Dorvitec.Common.Utility.ShowMessage("请选择促销店铺", "");
                        tabControlDorvitec1.SelectedTabPageIndex = 0;
                        return false;
                    }
                }
                // An empty VIP list is accepted as "all VIPs" only if the user answers Yes.
                if (!checkVip())
                {
                    if (Dorvitec.Common.Utility.ShowMessage("没有选择VIP，是否按所有VIP促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        tabControlDorvitec1.SelectedTabPageIndex = 2;
                        return false;
                    }
                }

                // Fails when any fixed-price row, that is a row with IsDiscount false, has
                // UnitPrice <= 0. A fixed price of 0 therefore fails, while a discount row with
                // price 0 passes.
                string strNumber = _DsMain.Tables[SPromoExSpType].AsEnumerable().Where(r => r.Field<bool>("IsDiscount") == false
                    && r.Field<decimal>("UnitPrice") <= 0).Count() > 0 ? "零售价小于0" : null;
                if (!string.IsNullOrEmpty(strNumber))
                {
                    Dorvitec.Common.Utility.ShowMessage(strNumber, "");
                    return false;
                }
                return true;
            }

        }

        bool checkPromoMathod()
        {
            // Reads the table bound to dgPromo, which is the SPromoExSpType table of _DsMain.
            DataTable dt = dgPromo.DataSource as DataTable;
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }
            return true;
        }

        bool checkCustomer()
        {
            // Reads the store table that promoCustomerCondition1 is bound to.
            DataTable dt = _DsMain.Tables["SPromoExCustomer"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }
            return true;
        }

        bool checkGoodsCondition()
        {
            DataTable dt = _DsMain.Tables["SPromoExGoodsCondition"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }
            return true;
        }

        bool checkGoodsContent()
        {
            DataTable dt = _DsMain.Tables["SPromoExGoodsContent"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }
            return true;
        }
        bool checkVip()
        {
            // Reads the VIP table that promoVIPCondition1 is bound to.
            DataTable dt = _DsMain.Tables["SPromoExVip"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存数据到DataSet中
        /// </summary>
        /// <param name="ds"></param>
        private void SetBillData(DataSet ds)
        {
            // Rebuilds the header as exactly one row from promoMainInfo1. The type id and the
            // channel come from constants and globals, not from the screen.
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
            dr["ChannelID"] = Dorvitec.Generic.GlobalDorvitec.ChannelID;
            dr["Priority"] = promoMainInfo1.Priority;
            dr["Exclusive"] = promoMainInfo1.Exclusive;

            // The option rows are rebuilt from scratch. b and s are parallel arrays matched by
            // index, and a row is written only for a true entry, so every written Value is "1".
            // For example, with VipNotDiscount and OnlyVip checked, the rows are VipNotDiscount,
            // IsUnitPriceType and OnlyVip. IsUnitPriceType is always written, because its entry is
            // the literal true.
            ds.Tables["SPromoExProp"].Rows.Clear();
            bool[] b = new bool[]
            {
                chkVipNotDiscount.Checked, 
                chkVipNotIntegral.Checked, 
                true,
                chkRestoreDpPrice.Checked, 
                    chkOverlayAll.Checked, 
                chkSpecPrice.Checked, 
                chkOnlyVIP.Checked,
                chkCantUseValueCard.Checked,
                    chkCantExchange.Checked
            };
            string[] s = new string[]
            {
                "VipNotDiscount", "VipNotIntegral", "IsUnitPriceType", "RestoreDpPrice", "OverlayAll", "SpecPrice", 
                "OnlyVip", "CantUseValueCard","CantExchange"
            };
            for (int i = 0; i < b.Length; i++)
            {
                if (b[i])
                {
                    DataRow drOption = ds.Tables["SPromoExProp"].NewRow();
                    ds.Tables["SPromoExProp"].Rows.Add(drOption);
                    // Option rows carry _BillID, while the header carries promoMainInfo1.SPromoID.
                    // Add, Display and Save keep the two equal.
                    drOption["SPromoID"] = _BillID;
                    drOption["Name"] = s[i];
                    drOption["Value"] = b[i] ? "1" : "0";
                }
            }

            //小数位数
            DataRow drOption1 = ds.Tables["SPromoExProp"].NewRow();
            // The decimal-digits option is always written, even when the text box is empty.
            ds.Tables["SPromoExProp"].Rows.Add(drOption1);
            drOption1["SPromoID"] = _BillID;
            drOption1["Name"] = "Digits";
            drOption1["Value"] = txtDigits.Text;

            // Writes the date type as an option row through the same loop pattern, here over
            // one-element arrays.
            int[] i1 = new int[] { promoMainInfo1.SpDateType };
            string[] st1 = new string[] { "SpDateType" };
            for (int i = 0; i < i1.Length; i++)
            {
                DataRow drOption = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(drOption);
                drOption["SPromoID"] = _BillID;
                drOption["Name"] = st1[i];
                drOption["Value"] = i1[i];
            }
        }

        /// <summary>
        /// 数据显示
        /// </summary>
        /// <param name="id"></param>
        private void DisplayData(string id)
        {
            // Replaces the whole bill dataset. Every binding below is pointed at the new tables,
            // so nothing edited in the previous dataset survives.
            _DsMain = Torvoza.Fgs.Agent.SPromoEx.SelectByID(id);
            // Moves to the first tab, the store tab, which
            // tabControlDorvitec1_SelectedPageChanging does not check.
            if (tabControlDorvitec1.SelectedTabPageIndex != 0) tabControlDorvitec1.SelectedTabPageIndex = 0;
            #region

            // The rights check runs for every id, including the empty id used at load time.
            HaveCustomerRight = Torvoza.Fgs.Agent.SPromoEx.CheckCustomerRight(base.MainConsole.globalDorvitec.UserID,
                id);
            // Tables[0] is the header. With no header row, ClearUI resets the editors and flags,
            // but the lines below still bind the grids to the new, empty tables.
            if (_DsMain.Tables[0].Rows.Count > 0)
            {
                DataRow dr = _DsMain.Tables[0].Rows[0];
                string stype = GenericObject.ConvertToString(dr["SPromoTypeID"]);
                promoMainInfo1.SPromoExTypeID = Dorvitec.Common.Utility.GetSPromoExTypeByID(stype);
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
            // Overwrites the type set from the header row with the hosting console's title text.
            promoMainInfo1.SPromoExTypeID = MainConsole.Text;
            promoMainInfo1.YearDataSource = _DsMain.Tables["SPromoExYear"];
            promoMainInfo1.MonthDataSource = _DsMain.Tables["SPromoExMonth"];
            promoMainInfo1.DayDataSource = _DsMain.Tables["SPromoExDay"];
            promoMainInfo1.WeekDataSource = _DsMain.Tables["SPromoExWeek"];
            promoMainInfo1.TimeDataSource = _DsMain.Tables["SPromoExTime"];
            // Options are read back by name from SPromoExProp. SetBillData writes only the checked
            // options, so the loading side has to cope with names that have no row.
            promoMainInfo1.SpDateType = GenericObject.ConvertToInt(
                Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SpDateType"));

            chkVipNotDiscount.Checked = GenericObject.ConvertToBoolean(
                Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotDiscount"));
            chkVipNotIntegral.Checked = GenericObject.ConvertToBoolean(
                    Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotIntegral"));
            txtDigits.Text = (GenericObject.ConvertToString(
                    Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "Digits")));
            chkRestoreDpPrice.Checked = GenericObject.ConvertToBoolean(
                    Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "RestoreDpPrice"));

            chkOverlayAll.Checked = GenericObject.ConvertToBoolean(
                Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OverlayAll"));
            chkSpecPrice.Checked = GenericObject.ConvertToBoolean(
                Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SpecPrice"));
            chkOnlyVIP.Checked = GenericObject.ConvertToBoolean(
                Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OnlyVip"));
            chkCantUseValueCard.Checked = GenericObject.ConvertToBoolean(
                Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantUseValueCard"));
            chkCantExchange.Checked = GenericObject.ConvertToBoolean(
                Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantExchange"));

            promoCustomerCondition1.DataSource = _DsMain.Tables["SPromoExCustomer"];
            dgPromo.DataSource = _DsMain.Tables[SPromoExSpType];
            promoGoodsCondition1.DataSource = _DsMain.Tables["SPromoExGoodsCondition"];
            // Called by hand with null arguments, because the handler only uses the sender. It
            // filters the detail grid to the group focused in the newly bound condition table.
            gvDetail_FocusedRowChanged(promoGoodsCondition1.gvDetail, null);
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

            // The overlap grid shows the bill's SPromoExOverlap table, the same table
            // btnRepeat_Click passes to the overlap dialog.
            dgRepeat.DataSource = _DsMain.Tables["SPromoExOverlap"];


            #endregion
        }

        /// <summary>
        /// Columns are addressed by name, so this only works after a table with these columns has
        /// been bound. FormPromotions7_Load calls DisplayData("") first for that reason.
        /// </summary>
        private void GridSetting()
        {
            #region gvPromo
            if (this.dgPromo.DataSource != null)
            {
                this.gvPromo.Columns["SPromoID"].Visible = false;
                this.gvPromo.Columns["GroupID"].Visible = false;

                this.gvPromo.Columns["Goods_No"].Caption = "货号";
                this.gvPromo.Columns["Goods_Name"].Caption = "品名";
                this.gvPromo.Columns["Goods_Name"].OptionsColumn.AllowEdit = false;
                this.gvPromo.Columns["IsDiscount"].Caption = "折扣方式";
                this.gvPromo.Columns["Discount"].Caption = "折扣";
                this.gvPromo.Columns["UnitPrice"].Caption = "零售价";
            }
            // Sorting is switched off on the detail grid.
            gvPromo.OptionsCustomization.AllowSort = false;
            #endregion

            #region gvRepeat
            if (this.dgRepeat.DataSource != null)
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
            #endregion
        }

        private void ButtonDeleteMethod()
        {
            // Deletes on the server under the current user. ButtonsClick clears the panel
            // afterwards.
            Torvoza.Fgs.Agent.SPromoEx.DeleteByID(_BillID, base.MainConsole.globalDorvitec.UserID);

            Dorvitec.Common.Utility.ShowMessage("删除成功", "提示信息");
        }
        private void ButtonPostMethod()
        {
            // Posts on the server. The caller reloads the bill to refresh the tag and the button
            // state.
            Torvoza.Fgs.Agent.SPromoEx.Post(_BillID, base.MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("审核成功", "提示信息");
        }

        private void ButtonCopyMethod()
        {
            // The copy is refused when no bill is selected, or when the loaded header names a
            // different, non-empty Operator than the current user.
            if (_BillID == string.Empty)
            {
                Dorvitec.Common.Utility.ShowMessage("请选择需要复制的单据!", "提示");
                return;
            }
            if (_DsMain != null && _DsMain.Tables[0].Rows.Count > 0 &&
               (GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != base.MainConsole.globalDorvitec.UserID &&
               GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != ""))
            {
                Dorvitec.Common.Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
                return;
            }
            if (XtraMessageBox.Show("确认复制当前单据吗?", "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Saving the loaded dataset with modify set to false stores it as a new bill, and
                // the returned number identifies the copy. The panel switches to the copy only if
                // the user agrees.
                string currentID = Torvoza.Fgs.Agent.SPromoEx.Save(_DsMain, false, promoMainInfo1.SPromoID, base.MainConsole.globalDorvitec.UserID);
                if (XtraMessageBox.Show(string.Format("生成单据[{0}],是否定位该单？", currentID), "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    _BillID = currentID;
                    DisplayData(currentID);
                    ((ShopButtonTools)this[ToolsPosition.Right]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.Right]).SetButtons("NormalState");
                }
            }

        }

        /// <summary>
        /// 取消
        /// </summary>
        private void ButtonCancelMethod()
        {
            Torvoza.Fgs.Agent.SPromoEx.Cancel(_BillID, base.MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("取消成功", "提示信息");
            // After the server cancel succeeds, the cancel is recorded in the operation log under
            // this module's name and bill number.
            Torvoza.Eip.BusinessCommon.RecordOperateLogData(0, "RentaNor.dll", "零售价促销", "取消", _BillID, "");
        }

        #endregion

        private void gvPromo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Down on the last row, or in an empty grid, commits the open editor and appends a
                // row, but only while the grid is editable. gvPromo_InitNewRow then fills the new
                // row's zero defaults.
                if (gvPromo.OptionsBehavior.Editable && (gvPromo.FocusedRowHandle == gvPromo.RowCount - 1 || gvPromo.RowCount == 0))
                {
                    gvPromo.PostEditor();
                    gvPromo.AddNewRow();
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                if (gvPromo.RowCount == 0)
                    return;
                if (!gvPromo.OptionsBehavior.Editable)
                    return;
                // Deleting a row asks first, with No as the default, and removes only the focused
                // row.
                if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    gvPromo.DeleteRow(gvPromo.FocusedRowHandle);
                }
            }
        }

        private void gvPromo_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // New detail rows start with zero quantity, discount and surcharge.
            gvPromo.SetRowCellValue(e.RowHandle, "ConditionQuantity", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "Discount", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "Surcharge", 0);
        }

        /// <summary>
        /// The event arguments may be null, because DisplayData calls this directly. The Goods_No
        /// column is shown only when the focused condition is a goods-number condition. The detail
        /// grid is filtered to the focused GroupID with trimming, so for group 3 the filter is "
        /// TRIM(GroupID) = '3'".
        /// </summary>
        private void gvDetail_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            GridView view = sender as GridView;
            DataRow r = view.GetDataRow(view.FocusedRowHandle);
            string strGroupID = GenericObject.ConvertToString(view.GetFocusedRowCellValue("GroupID"));
            string strFieldCaption = GenericObject.ConvertToString(view.GetFocusedRowCellValue("FieldCaption"));
            bool flag = false;
            if (strFieldCaption.Equals("货号"))
                flag = true;

            gvPromo.Columns["Goods_No"].Visible = flag;
            string strFilter = string.Format(" TRIM(GroupID) = '{0}'", strGroupID);
            gvPromo.ActiveFilter.Add(gvPromo.Columns["GroupID"], new ColumnFilterInfo(strFilter, ""));
        }

        private void gvDetail_InitNewRow(object sender, InitNewRowEventArgs e)
        {
        }

        private void promoGoodsCondition1_Click(object sender, ObjectEventArgs e)
        {
            // The sender is expected to be the condition grid. Both Add and Modify use AddData,
            // which brings the detail rows of the focused group back into line with the condition.
            GridView view = sender as GridView;
            if (GenericObject.ConvertToString(e.ObjectDorvitec) == "Add" ||
                GenericObject.ConvertToString(e.ObjectDorvitec) == "Modify")
            {
                AddData(view);
            }
            else if (GenericObject.ConvertToString(e.ObjectDorvitec) == "Delete")
            {
                DeleteData(view);
            }
        }

        private void AddData(GridView gv)
        {
            // Nothing happens when no condition row is focused, since the GroupID is then empty.
            bool flag = false;
            string strGroupID = GenericObject.ConvertToString(gv.GetFocusedRowCellValue("GroupID"));
            if (string.IsNullOrEmpty(strGroupID))
            {
                return;
            }
            string strValue = GenericObject.ConvertToString(gv.GetFocusedRowCellValue("Value"));
            string strFieldCaption = GenericObject.ConvertToString(gv.GetFocusedRowCellValue("FieldCaption"));
            if (strFieldCaption.Equals("货号"))
                flag = true;
            gvPromo.Columns["Goods_No"].Visible = flag;
            gvPromo.Columns["Goods_No"].OptionsColumn.AllowEdit = false;
            // For a goods-number condition, Value holds a comma list of numbers. Detail rows of
            // this group whose number is not in the list are removed, and numbers that have no row
            // yet are looked up and added at list price. For example, with Value "A,B,C" and
            // existing rows A and D, D is removed, A stays, and B and C are added.
            if (flag)
            {
                DataTable temp = new DataTable();
                temp.Columns.Add("Goods_No", typeof(string));
                string[] strs = strValue.Split(',');
                string strGoodsNo = string.Empty;
                DataTable mdt = (DataTable)dgPromo.DataSource;
                DataView dv = new DataView(mdt);
                dv.RowFilter = "GroupID=" + strGroupID;
                foreach (DataRowView dr in dv)
                {
                    bool ccc = false;
                    string strCurGoodsNo = GenericObject.ConvertToString(dr["Goods_No"]);
                    foreach (string strGN in strs)
                    {
                        if (strCurGoodsNo == strGN)
                        {
                            ccc = true;
                            break;
                        }
                    }
                    if (!ccc)
                    {
                        mdt.Rows.Remove(dr.Row);
                    }
                }
                for (int i = 0; i < strs.Length; i++)
                {
                    strGoodsNo = GenericObject.ConvertToString(strs[i]);
                    // Only numbers with no row in this group are collected for the goods lookup,
                    // so existing rows keep the prices already entered.
                    DataRow rr = GenericObject.GetDataRowByDataTableSelect(mdt, string.Format("GroupID={0} AND Goods_No='{1}'", strGroupID, strGoodsNo));
                    if (rr == null)
                        temp.Rows.Add(new object[] { strGoodsNo });
                }

                DataTable dt = Torvoza.Fgs.Agent.Goods.Select("", "", temp, "Goods_No,Goods.UnitPrice,Goods.Goods_Name");
                foreach (DataRow r in dt.Rows)
                {
                    DataRow dr = mdt.NewRow();
                    dr["GroupID"] = strGroupID;
                    dr["Goods_No"] = GenericObject.ConvertToString(r["Goods_No"]);
                    // New rows start as fixed-price rows at the goods' list price, with a discount
                    // of 0.
                    dr["IsDiscount"] = false;
                    dr["Discount"] = 0;
                    dr["UnitPrice"] = r["UnitPrice"];
                    dr["SPromoID"] = _BillID;
                    dr["Goods_Name"] = r["Goods_Name"];
                    mdt.Rows.Add(dr);
                }
            }
            else
            {
                // For other condition kinds the group gets one row with an empty goods number, set
                // to a discount of 1 and price 0. An existing row of that kind is reused, so
                // repeated Add or Modify calls never create duplicates.
                DataTable dt = (DataTable)dgPromo.DataSource;
                DataRow drf = GenericObject.GetDataRowByDataTableSelect(dt,
                    string.Format("GroupID = '{0}' and Goods_no = '{1}'", strGroupID, ""));
                if (drf == null)
                {
                    drf = dt.NewRow();
                    dt.Rows.Add(drf);
                }
                drf["GroupID"] = strGroupID;
                drf["Goods_No"] = "";
                drf["IsDiscount"] = true;
                drf["Discount"] = 1;
                drf["UnitPrice"] = 0;
                drf["SPromoID"] = _BillID;
            }
        }

        private void DeleteData(GridView gv)
        {
            // Removes every detail row of the focused group. The condition control removes its own
            // row separately.
            string strGroupID = GenericObject.ConvertToString(
                gv.GetFocusedRowCellValue("GroupID"));
            if (string.IsNullOrEmpty(strGroupID))
            {
                return;
            }
            DataTable dt = (DataTable)dgPromo.DataSource;
            DataRow[] drs = dt.Select("GroupID = '" + strGroupID + "'");
            if (drs != null && drs.Length > 0)
            {
                foreach (DataRow dr in drs)
                {
                    dt.Rows.Remove(dr);
                }
            }
        }

        private void gvPromo_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Editing a discount on a goods row recalculates the price as list price times
            // discount. For example, a list price of 150 and a discount of 0.8 give 120. A
            // discount of 0, or a row with no goods number, leaves the price unchanged.
            if (gvPromo.FocusedColumn.FieldName == "Discount")
            {
                decimal flag = GenericObject.ConvertToDecimal(e.Value);
                if (flag != 0)
                {
                    string strGoodsNo = GenericObject.ConvertToString(
                        gvPromo.GetDataRow(gvPromo.FocusedRowHandle)["Goods_no"]);
                    if (!string.IsNullOrEmpty(strGoodsNo))
                    {
                        Dorvitec.Generic.WsDorvitecGeneric.Goods goods = wsDorvitecGeneric.GetGoods(strGoodsNo);
                        gvPromo.SetRowCellValue(gvPromo.FocusedRowHandle,
                            gvPromo.Columns["UnitPrice"], goods.UnitPrice * flag);
                    }
                }
            }
            // Editing the price sets the discount to price over list price, so 140 / 200 = 0.7. A
            // list price of 0 gives a discount of 0, as in the import. Each edit makes its own web
            // service lookup.
            if (gvPromo.FocusedColumn.FieldName == "UnitPrice")
            {
                decimal flag = GenericObject.ConvertToDecimal(e.Value);
                if (flag != 0)
                {
                    string strGoodsNo = GenericObject.ConvertToString(
                        gvPromo.GetDataRow(gvPromo.FocusedRowHandle)["Goods_no"]);
                    if (!string.IsNullOrEmpty(strGoodsNo))
                    {
                        Dorvitec.Generic.WsDorvitecGeneric.Goods goods = wsDorvitecGeneric.GetGoods(strGoodsNo);
                        gvPromo.SetRowCellValue(gvPromo.FocusedRowHandle,
                            gvPromo.Columns["Discount"], goods.UnitPrice == 0 ? 0 : flag / goods.UnitPrice);
                    }
                }
            }
        }

        private void gvPromo_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Runs on every cell paint. It switches the editable column from the focused row's
            // mode: discount rows edit Discount and fixed-price rows edit UnitPrice.
            if (gvPromo.FocusedRowHandle < 0)
                return;
            bool flag;

            flag = GenericObject.ConvertToBoolean(
                gvPromo.GetDataRow(gvPromo.FocusedRowHandle)["IsDiscount"]);

            gvPromo.Columns["Discount"].OptionsColumn.AllowEdit = flag;
            gvPromo.Columns["UnitPrice"].OptionsColumn.AllowEdit = !flag;
        }

        private void gvPromo_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            #region 不建议使用
            cells = new List<object[]>();
            DataTable dt = dgPromo.DataSource as DataTable;
            foreach (DataRow r in dt.Rows)
            {
                if (r.RowState == DataRowState.Deleted) continue;
                if (GenericObject.ConvertToBoolean(r["IsDiscount"]) == true)
                {
                    object[] rout = new object[] { r };
                    cells.Add(rout);
                }
            }
            #endregion
        }

        private void btnRepeat_Click(object sender, EventArgs e)
        {
            // Opens the overlap dialog with the same SPromoExOverlap table that dgRepeat shows.
            FormGetOverlap frm = new FormGetOverlap(promoMainInfo1.SPromoID, _DsMain.Tables["SPromoExOverlap"]);
            frm.ShowDialog();
        }

        #region 促销选项多选处理
        /// <summary>
        /// These two options exclude each other. Checking one unchecks the other. Unchecking fires
        /// the other handler, but its Checked test is then false, so the pair never loops.
        /// </summary>
        private void chkVipNotDiscount_CheckedChanged(object sender, EventArgs e)
        {
            if (chkVipNotDiscount.Checked)
            {
                chkRestoreDpPrice.Checked = false;
            }
        }
        private void chkRestoreDpDiscount_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRestoreDpPrice.Checked)
                chkVipNotDiscount.Checked = false;
        }
        #endregion

        private void chkDiscount_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDiscount.Checked)
            {
                // The label follows the mode of btnOK: one discount for every row when checked,
                // one fixed price when unchecked.
                lciDiscount.Text = "统一折扣：";
            }
            else
            {
                lciDiscount.Text = "统一价格：";
            }
        }

        /// <summary>
        /// Applies the value in txtData to every detail row of the focused group. In discount mode
        /// the row becomes a discount row and its price is set to list price times discount; for
        /// example, 300 at 0.5 gives 150, and a goods number the lookup lacks gets 0. In price mode
        /// the row becomes fixed-price and only UnitPrice changes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtData.Text == "")
                return;
            // Discounts above 1 are rejected before any row changes. Values of 1 or less pass.
            if (chkDiscount.Checked && GenericObject.ConvertToDecimal(txtData.Text) > 1)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("折扣不能大于1", "");
                return;
            }
            decimal discountOrUnitPrice = GenericObject.ConvertToDecimal(txtData.Text);
            DataTable dt = dgPromo.DataSource as DataTable;
            if (dt != null)
            {
                if (dt.Rows.Count <= 0) return;

                string GroupID = GenericObject.ConvertToString(promoGoodsCondition1.gvDetail.GetFocusedRowCellValue("GroupID"));
                DataView dv = new DataView(dt);
                dv.RowFilter = "GroupID=" + GroupID;
                // One lookup fetches the list prices of the group's distinct goods numbers.
                DataTable dtt = Torvoza.Fgs.Agent.Goods.Select("", "", dv.ToTable(true, new string[] { "Goods_No" }), "Goods_No,Goods.UnitPrice");

                //去掉货号的空格
                foreach (DataRow r in dtt.Rows)
                {
                    // The numbers returned by the lookup are trimmed so that the Select below
                    // matches them against the grid's numbers.
                    r["Goods_No"] = r["Goods_No"].ToString().Trim();
                }

                foreach (DataRowView r in dv)
                {
                    DataRow dr = r.Row;
                    string strGoodsNo = GenericObject.ConvertToString(dr["Goods_no"]);

                    if (chkDiscount.Checked)
                    {
                        decimal unitPrice = 0;
                        DataRow[] rsUnitPrice = dtt.Select("Goods_No='" + strGoodsNo + "'");
                        if (rsUnitPrice.Length > 0)
                        {
                            unitPrice = GenericObject.ConvertToDecimal(rsUnitPrice[0]["UnitPrice"]);
                        }

                        dr["IsDiscount"] = true;
                        dr["Discount"] = discountOrUnitPrice;
                        dr["UnitPrice"] = unitPrice * discountOrUnitPrice;
                    }
                    else
                    {
                        dr["IsDiscount"] = false;
                        dr["UnitPrice"] = discountOrUnitPrice;
                    }
                }
            }
        }

        private void btnBatchImport_Click(object sender, EventArgs e)
        {
            // Both type and priority must be set before the Aspose.Cells import runs.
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

            BatchImportByAsposeCells();
        }

        /// <summary>
        /// 使用Aspose.Cells导入商品货号统一设置
        /// </summary>
        private void BatchImportByAsposeCells()
        {
            // A waiting form is created at the start so that the finally block always has one to
            // close. It is replaced by a shown one only after a file is picked.
            var formWaiting = new Torvoza.Controls.FormWaiting();
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.DefaultExt = "xls";
                dialog.Filter = "Excel files (*.xls)|*.xls|All files (*.*)|*.*";
                string fileName;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    fileName = dialog.FileName;
                    System.Windows.Forms.Application.DoEvents();
                    formWaiting = new Torvoza.Controls.FormWaiting();
                    formWaiting.Show();
                }
                else
                {
                    return;
                }

                Aspose.Cells.Workbook xlsFile = new Aspose.Cells.Workbook(fileName);
                Aspose.Cells.Worksheet sheet = xlsFile.Worksheets[0];
                Aspose.Cells.Cells cells = sheet.Cells;

                // Reads the first sheet with its first row as column names. The code later expects
                // columns named "货号" for the goods number and "零售价" for the retail price.
                DataTable dt = sheet.Cells.ExportDataTable(0, 0, cells.Rows.Count, cells.MaxColumn + 1, true);

                DataTable dtPromo = promoGoodsCondition1.DataSource;
                DataTable dtPromoDetail = dgPromo.DataSource as DataTable;

                // Every imported number joins one new group, numbered one above the largest
                // existing GroupID.
                int GroupID = GenericObject.ConvertToInt(dtPromo.Compute("Max(GroupID)", "")) + 1;
                DataTable dtTemp1 = dtPromo.Clone();
                // LoadDataRow below fills columns by position, so the value array has to line up
                // with the cloned column order once FieldCaption sits at position 3.
                if (!dtTemp1.Columns.Contains("FieldCaption"))
                {
                    dtTemp1.Columns.Add("FieldCaption", typeof(string));
                    dtTemp1.Columns.Add("Goods_No", typeof(string));
                    dtTemp1.Columns["FieldCaption"].SetOrdinal(3);
                }

                // The table is wrapped in a DataSet because SelectByCustBrand takes a DataSet.
                if (dtTemp1.DataSet == null)
                {
                    var ds = new DataSet();
                    ds.Tables.Add(dtTemp1);
                }
                // Builds the distinct goods numbers of the sheet under the lookup's column name
                // for a single price query.
                var dtTemp = dt.DefaultView.ToTable(true, new string[] { "货号" });
                dtTemp.Columns["货号"].ColumnName = "Goods_No";
                var dtGoodsNo = Torvoza.Fgs.Agent.Goods.Select(string.Empty, "", dtTemp, "Goods_No,Goods.UnitPrice");
                // Only the side effect of LoadDataRow matters here, adding one condition row per
                // distinct number. ToList forces the lazy Select to run; without it no rows would
                // be loaded.
                List<DataRow> Rs = dtTemp.AsEnumerable().Select(dtp => dtTemp1.LoadDataRow(new object[]{promoMainInfo1.SPromoID,
            GroupID,Torvoza.Core.ConvertService.ConvertToString(dtp["Goods_No"]).ToUpper().Trim(),"Goods_No",
            "货号",Torvoza.Core.ConvertService.ConvertToString(dtp["Goods_No"]).Trim()},false)).ToList();
                // The brand check returns the rows with a Status and a goods name, and this result
                // replaces the temporary table.
                dtTemp1 = Torvoza.Fgs.Agent.Goods.SelectByCustBrand("", Torvoza.Common.GlobalObject.UserID, dtTemp1.DataSet).Tables[0];

                // Every sheet row whose trimmed goods number matches the brand-checked table comes
                // out of these joins; a number the goods lookup lacks gets a list price of 0 and a
                // status other than 1. A number that appears twice in the sheet yields a row for
                // each occurrence.
                var ds1 = from di in dt.AsEnumerable() join dp in dtGoodsNo.AsEnumerable() on di.Field<string>("货号").Trim() equals dp.Field<string>("Goods_No").Trim() into goods
                          from dp in goods.DefaultIfEmpty()
                          join dtemp in dtTemp1.AsEnumerable() on di.Field<string>("货号").Trim() equals dtemp.Field<string>("Goods_No").Trim()
                          select new
                          {
                              GoodsNo = di.Field<string>("货号"),
                              GoodsName = dtemp.Field<string>("Goods_Name"),
                              SPromoID = dtemp.Field<string>("SPromoID"),
                              GroupID = dtemp.Field<string>("GroupID"),
                              FieldName = dtemp.Field<string>("FieldName"),
                              Status = dtemp.Field<int>("Status"),
                              Value = dtemp.Field<string>("Value"),
                              UnitPrice = dp == null ? 0 : ConvertService.ConvertToDecimal(dp["UnitPrice"]),
                              GetUnitPrice = ConvertService.ConvertToDecimal(di["零售价"])
                          };
                // Rejected rows are collected in a copy of the sheet's columns plus an error
                // column. That table is used only to decide whether to show the failure message.
                DataTable dtImportErr = dt.Clone();

                if (!dtImportErr.Columns.Contains("错误信息")) dtImportErr.Columns.Add("错误信息", typeof(string));

                if (ds1 != null && ds1.Count() > 0)
                {
                    formWaiting.ProgressBarLength = ds1.Count();

                    ds1.ToList().ForEach(s =>
                    {
                        // Status 1 accepts the number. It then gets a fixed-price detail row and a
                        // goods-number condition row. The discount is the sheet price divided by
                        // the list price, rounded to 3 places away from zero: 99 / 150 gives 0.660
                        // and 100 / 300 gives 0.333. A list price of 0 gives a discount of 0.
                        if (s.Status == 1)
                        {
                            DataRow drDetail = dtPromoDetail.NewRow();
                            dtPromoDetail.Rows.Add(drDetail);
                            drDetail["SPromoID"] = s.SPromoID;
                            drDetail["GroupID"] = s.GroupID;
                            drDetail["Goods_No"] = s.GoodsNo.ToUpper();
                            drDetail["IsDiscount"] = false;
                            drDetail["Discount"] = s.UnitPrice == 0 ? 0 : Math.Round(ConvertService.ConvertToDecimal(s.GetUnitPrice / s.UnitPrice), 3, MidpointRounding.AwayFromZero);
                            drDetail["UnitPrice"] = s.GetUnitPrice;
                            drDetail["Goods_Name"] = s.GoodsName;

                            DataRow drMaster = dtPromo.NewRow();
                            dtPromo.Rows.Add(drMaster);
                            drMaster["SPromoID"] = s.SPromoID;
                            drMaster["GroupID"] = s.GroupID;
                            drMaster["FieldName"] = "Goods_No";
                            drMaster["Value"] = s.GoodsNo;
                        }
                        else
                        {
                            DataRow dr = dtImportErr.NewRow();
                            dtImportErr.Rows.Add(dr);
                            dr["货号"] = s.GoodsNo;
                            dr["零售价"] = s.GetUnitPrice;
                            dr["错误信息"] = "货号不存在";
                        }
                        formWaiting.SetProgressValue();
                    });
                }

                if (GenericObject.IsHasRow(dtImportErr))
                {
                    Torvoza.Eip.BusinessCommon.ShowMessage("存在货号导入失败，请检查！", "提示");
                }

                // Refreshes the condition control so the new group and its rows appear.
                promoGoodsCondition1.ShowData();
            }
            finally
            {
                if (formWaiting != null)
                {
                    formWaiting.Close();
                }
            }
        }

        /// <summary>
        /// Imports goods numbers from column 0 and prices from column 1 of the first sheet. Prices
        /// are fetched in bulk beforehand through an OLE DB read of the same file. Rows whose
        /// numbers fail the brand check are removed and marked in the sheet, and the workbook is
        /// then written back over the chosen file.
        /// </summary>
        public void BatchImportByNew()
        {
            FormWaiting fw = new FormWaiting();
            try
            {
                #region 获取路径
                System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
                dialog.DefaultExt = "xls";
                dialog.Filter = "Excel files (*.xls)|*.xls|All files (*.*)|*.*";
                string path;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    path = dialog.FileName;

                }
                else
                {
                    return;
                }
                #endregion
                #region 转换数据
                DataSet ds1 = null;
                DataSet dsx = null;
                using (DevExpress.Utils.WaitDialogForm wt = new DevExpress.Utils.WaitDialogForm("正在转换导入数据,请稍候...", "系统提示"))
                {
                    ds1 = new DataSet();
                    // HDR=YES makes the first row the column names, and IMEX=1 reads mixed columns
                    // as text. The sheet must be named Sheet1.
                    string connStr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path +
                                     ";Extended Properties=\"Excel 12.0;HDR=YES;IMEX=1\"";
                    using (System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(connStr))
                    {
                        conn.Open();
                        string strExcel = "SELECT * FROM [Sheet1$]";
                        System.Data.OleDb.OleDbDataAdapter myCommand = new System.Data.OleDb.OleDbDataAdapter(strExcel, conn);
                        myCommand.Fill(ds1, "Import");
                        myCommand.Dispose();
                        conn.Close();
                        conn.Dispose();
                    }
                    wt.Caption = "批量获取货号信息,请稍候...";
                    dsx = Torvoza.Eip.BusinessCommon.GetFilterDataSet();
                    // Builds a goods-number filter from the values of the first column, whatever
                    // its header is named, and the search then returns number, name and list price
                    // for all of them.
                    Torvoza.Eip.BusinessCommon.AddFilterFromDataTable(dsx.Tables[0], "m_goods_no", ds1.Tables[0].Columns[0].ColumnName, ds1.Tables[0]);
                    //显示新的tables
                    dsx = Torvoza.Fgs.Agent.Goods.SearchData(dsx, "Goods_No,Goods_name,UnitPrice", true);
                }
                #endregion
                System.Windows.Forms.Application.DoEvents();
                fw = new FormWaiting();
                fw.Show();
                #region 导入数据
                IWorkbook wb = null;

                FileStream file = new FileStream(path, FileMode.Open, FileAccess.ReadWrite);
                try
                {

                    wb = WorkbookFactory.Create(file);
                    ISheet sheet = wb.GetSheetAt(0);
                    // The progress range is the row count plus a tenth of it, so 200 rows give
                    // 220.
                    fw.ProgressBarLength = sheet.LastRowNum + (sheet.LastRowNum / 10);

                    DataTable dtPromo = promoGoodsCondition1.DataSource;
                    DataTable dtPromoDetail = dgPromo.DataSource as DataTable;

                    int GroupID = GenericObject.ConvertToInt(
                                        dtPromo.Compute("Max(GroupID)", "")) + 1;
                    DataTable dtTemp1 = dtPromo.Clone();
                    // "No" keeps each row's sheet index, so that a failure message can be written
                    // back into that row later.
                    dtTemp1.Columns.Add("No", typeof(int));

                    bool isPass = true;
                    string falseNo = "";
                    // Starts below the first row, skips any row whose first cell is the header
                    // text "货号", and stops at the first row with an empty goods number. Rows after
                    // that gap are not read.
                    for (int i = (sheet.FirstRowNum + 1); i <= sheet.LastRowNum; i++)
                    {
                        IRow row = sheet.GetRow(i);
                        if (row == null)
                            continue;
                        var goodsNo = GenericObject.ConvertToString(row.GetCell(0));
                        if (goodsNo.Equals("货号"))
                        {
                            continue;
                        }
                        if (string.IsNullOrEmpty(goodsNo.Trim()))
                        {
                            break;
                        }
                        var UnitPrice = GenericObject.ConvertToString(row.GetCell(1));
                        DataRow drMaster = null;

                        if (!dtTemp1.Columns.Contains("FieldCaption"))
                        {
                            dtTemp1.Columns.Add("FieldCaption", typeof(string));
                            dtTemp1.Columns.Add("Goods_No", typeof(string));
                            dtTemp1.Columns["FieldCaption"].SetOrdinal(3);
                        }

                        DataRow drDetail = null;

                        drMaster = dtTemp1.NewRow();
                        dtTemp1.Rows.Add(drMaster);
                        drMaster["SPromoID"] = promoMainInfo1.SPromoID;
                        drMaster["GroupID"] = GroupID;
                        drMaster["FieldName"] = "Goods_No";
                        drMaster["FieldCaption"] = "货号";
                        drMaster["Value"] = goodsNo;
                        drMaster["No"] = i;

                        drDetail = dtPromoDetail.NewRow();
                        dtPromoDetail.Rows.Add(drDetail);
                        drDetail["SPromoID"] = promoMainInfo1.SPromoID;
                        drDetail["GroupID"] = GroupID;
                        drDetail["IsDiscount"] = false;
                        decimal discount = 0;
                        // The goods number is filled in, and the discount computed as sheet price
                        // over list price, only when exactly one goods row matches. Otherwise the
                        // detail row keeps the sheet price with no goods number.
                        DataRow[] rs = dsx.Tables[0].Select("Goods_No = '" + goodsNo + "'");
                        if (rs != null)
                        {
                            if (rs.Length == 1)
                            {
                                discount = GenericObject.ConvertToDecimal(rs[0]["UnitPrice"]);
                                drMaster["Goods_No"] = drDetail["Goods_No"] = rs[0]["Goods_no"];
                                drDetail["Goods_name"] = rs[0]["Goods_name"];
                                drDetail["Discount"] = discount == 0 ? 0 : GenericObject.ConvertToDecimal(UnitPrice) / GenericObject.ConvertToDecimal(rs[0]["UnitPrice"]);
                            }
                        }
                        else
                        {
                            drDetail["Discount"] = 0;
                        }
                        drDetail["UnitPrice"] = GenericObject.ConvertToDecimal(UnitPrice);

                        fw.SetProgressValue();
                    }

                    if (GenericObject.IsHasRow(dtTemp1))
                    {
                        DataSet ds;
                        if (dtTemp1.DataSet == null)
                        {
                            ds = new DataSet();
                            ds.Tables.Add(dtTemp1);
                        }
                        //显示新的tables
                        dtTemp1 = Torvoza.Fgs.Agent.Goods.SelectByCustBrand("", Torvoza.Common.GlobalObject.UserID, dtTemp1.DataSet).Tables[0];
                        int Count = 0;
                        // Walks backwards so that RemoveAt(i) never shifts a row that is still to
                        // be visited.
                        for (int i = dtTemp1.Rows.Count - 1; i >= 0; i--)
                        {
                            int Status = GenericObject.ConvertToInt(dtTemp1.Rows[i]["Status"]);
                            int No = GenericObject.ConvertToInt(dtTemp1.Rows[i]["No"]);
                            string Value = GenericObject.ConvertToString(dtTemp1.Rows[i]["Value"]);
                            int GroupID2 = GenericObject.ConvertToInt(dtTemp1.Rows[i]["GroupID"]);
                            // A rejected number loses its detail rows in this group, gets a
                            // message in the third cell of its sheet row, and is added to the
                            // comma list. Because of the backward walk, failures A then B in sheet
                            // order produce the list "B,A".
                            if (Status != 1)
                            {
                                Count++;
                                DataRow[] drss = dtPromoDetail.Select(string.Format("Goods_No='{0}' AND GroupID='{1}'", Value, GroupID2));
                                if (drss.Length > 0)
                                {
                                    foreach (DataRow dr in drss)
                                    {
                                        dtPromoDetail.Rows.Remove(dr);
                                    }
                                }
                                sheet.GetRow(No).CreateCell(2).SetCellValue("货号不存在");
                                dtTemp1.Rows.RemoveAt(i);
                                isPass = false;
                                if (Count == 1)
                                {
                                    falseNo += Value;
                                }
                                else
                                {
                                    falseNo = falseNo + "," + Value;
                                }
                            }
                            else
                            {
                                // Accepted rows get an empty third cell, which clears a message
                                // left by an earlier import of the same file.
                                sheet.GetRow(No).CreateCell(2).SetCellValue("");
                            }
                        }
                        // The helper columns are dropped before the accepted rows are copied into
                        // the condition table, field by field.
                        dtTemp1.Columns.Remove("No");
                        dtTemp1.Columns.Remove("Status");
                        DataRow drMastre = null;
                        foreach (DataRow dr in dtTemp1.Rows)
                        {
                            drMastre = dtPromo.NewRow();
                            dtPromo.Rows.Add(drMastre);
                            drMastre["SPromoID"] = dr["SPromoID"];
                            drMastre["GroupID"] = dr["GroupID"];
                            drMastre["FieldName"] = dr["FieldName"];
                            drMastre["Value"] = dr["Value"];
                        }
                        if (!isPass)
                        {
                            Torvoza.Eip.BusinessCommon.ShowMessage("存在货号导入失败，请检查！" + falseNo, "");
                        }
                        promoGoodsCondition1.ShowData();
                    }
                    file.Close();

                }
                finally
                {
                    if (file != null)
                        file.Dispose();
                }
                #endregion
                #region 导出修改过的文件
                // An xlsx file is deleted before it is rewritten. Create mode then truncates or
                // recreates the file, and the workbook, including the row messages, is saved to
                // the same path.
                if (System.IO.File.Exists(path) && wb is XSSFWorkbook)
                {
                    System.IO.File.Delete(path);
                }
                file = System.IO.File.Open(path, FileMode.Create, FileAccess.ReadWrite);
                try
                {
                    wb.Write(file);
                    file.Close();
                }
                finally
                {
                    if (file != null)
                        file.Dispose();
                }
                #endregion
            }
            finally
            {

                if (fw != null)
                {

                    fw.Close();
                }
            }

        }
        /// <summary>
        /// Works like BatchImportByNew without the OLE DB pre-read. Each sheet row makes its own
        /// goods lookup, goods numbers are upper-cased in the detail and condition rows, and the
        /// discount is the sheet price over the first matching list price. For example, 80 over 100
        /// gives 0.8. Rejected numbers are removed, marked in the sheet and listed, and the
        /// workbook is written back over the chosen file.
        /// </summary>
        public void BatchImport()
        {
            FormWaiting fw = new FormWaiting();
            try
            {
                #region 获取路径
                System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
                dialog.DefaultExt = "xls";
                dialog.Filter = "Excel files (*.xls)|*.xls|All files (*.*)|*.*";
                string path;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    path = dialog.FileName;
                    System.Windows.Forms.Application.DoEvents();
                    fw = new FormWaiting();
                    fw.Show();
                }
                else
                {
                    return;
                }
                #endregion

                #region 导入数据
                IWorkbook wb = null;

                FileStream file = new FileStream(path, FileMode.Open, FileAccess.ReadWrite);
                try
                {

                    wb = WorkbookFactory.Create(file);
                    ISheet sheet = wb.GetSheetAt(0);
                    fw.ProgressBarLength = sheet.LastRowNum + (sheet.LastRowNum / 10);

                    DataTable dtPromo = promoGoodsCondition1.DataSource;
                    DataTable dtPromoDetail = dgPromo.DataSource as DataTable;

                    int GroupID = GenericObject.ConvertToInt(
                                        dtPromo.Compute("Max(GroupID)", "")) + 1;
                    DataTable dtTemp1 = dtPromo.Clone();
                    dtTemp1.Columns.Add("No", typeof(int));
                    bool isPass = true;
                    string falseNo = "";
                    // The header row is skipped, and reading stops at the first empty goods
                    // number, as in BatchImportByNew.
                    for (int i = (sheet.FirstRowNum + 1); i <= sheet.LastRowNum; i++)
                    {
                        IRow row = sheet.GetRow(i);
                        if (row == null)
                            continue;
                        var goodsNo = GenericObject.ConvertToString(row.GetCell(0));
                        if (goodsNo.Equals("货号"))
                        {
                            continue;
                        }
                        if (string.IsNullOrEmpty(goodsNo.Trim()))
                        {
                            break;
                        }
                        var UnitPrice = GenericObject.ConvertToString(row.GetCell(1));
                        DataRow drMaster = null;

                        if (!dtTemp1.Columns.Contains("FieldCaption"))
                        {
                            dtTemp1.Columns.Add("FieldCaption", typeof(string));
                            dtTemp1.Columns.Add("Goods_No", typeof(string));
                            dtTemp1.Columns["FieldCaption"].SetOrdinal(3);
                        }

                        DataRow drDetail = null;

                        drMaster = dtTemp1.NewRow();
                        dtTemp1.Rows.Add(drMaster);
                        drMaster["SPromoID"] = promoMainInfo1.SPromoID;
                        drMaster["GroupID"] = GroupID;
                        drMaster["Goods_No"] = goodsNo.ToUpper();
                        drMaster["FieldName"] = "Goods_No";
                        drMaster["FieldCaption"] = "货号";
                        drMaster["Value"] = goodsNo;
                        drMaster["No"] = i;


                        // One lookup per row, so a large sheet means as many service calls as it
                        // has rows.
                        DataTable dt = Torvoza.Fgs.Agent.Goods.Select(goodsNo, "", null, "Goods_No,Goods.UnitPrice");
                        drDetail = dtPromoDetail.NewRow();
                        dtPromoDetail.Rows.Add(drDetail);
                        drDetail["SPromoID"] = promoMainInfo1.SPromoID;
                        drDetail["GroupID"] = GroupID;
                        drDetail["Goods_No"] = goodsNo.ToUpper();
                        drDetail["IsDiscount"] = false;

                        decimal unitPrice = new decimal(0);
                        if (dt != null && dt.Rows.Count > 0) unitPrice = GenericObject.ConvertToDecimal(dt.Rows[0]["UnitPrice"]);

                        // A missing goods row or a list price of 0 gives a discount of 0, while
                        // the sheet price is still stored.
                        drDetail["Discount"] = unitPrice == 0 ? new decimal(0) : GenericObject.ConvertToDecimal(UnitPrice) / GenericObject.ConvertToDecimal(unitPrice);
                        drDetail["UnitPrice"] = GenericObject.ConvertToDecimal(UnitPrice);
                        fw.SetProgressValue();
                    }

                    if (GenericObject.IsHasRow(dtTemp1))
                    {
                        DataSet ds;
                        if (dtTemp1.DataSet == null)
                        {
                            ds = new DataSet();
                            ds.Tables.Add(dtTemp1);
                        }
                        //显示新的tables
                        dtTemp1 = Torvoza.Fgs.Agent.Goods.SelectByCustBrand("", Torvoza.Common.GlobalObject.UserID, dtTemp1.DataSet).Tables[0];
                        int Count = 0;
                        // Runs backwards so that RemoveAt(i) stays in step with the rows left to
                        // visit. Failures are listed in reverse sheet order.
                        for (int i = dtTemp1.Rows.Count - 1; i >= 0; i--)
                        {
                            int Status = GenericObject.ConvertToInt(dtTemp1.Rows[i]["Status"]);
                            int No = GenericObject.ConvertToInt(dtTemp1.Rows[i]["No"]);
                            string Value = GenericObject.ConvertToString(dtTemp1.Rows[i]["Value"]);
                            int GroupID2 = GenericObject.ConvertToInt(dtTemp1.Rows[i]["GroupID"]);
                            if (Status != 1)
                            {
                                Count++;
                                DataRow[] drss = dtPromoDetail.Select(string.Format("Goods_No='{0}' AND GroupID='{1}'", Value, GroupID2));
                                if (drss.Length > 0)
                                {
                                    foreach (DataRow dr in drss)
                                    {
                                        dtPromoDetail.Rows.Remove(dr);
                                    }
                                }
                                sheet.GetRow(No).CreateCell(2).SetCellValue("货号不存在");
                                dtTemp1.Rows.RemoveAt(i);
                                isPass = false;
                                if (Count == 1)
                                {
                                    falseNo += Value;
                                }
                                else
                                {
                                    falseNo = falseNo + "," + Value;
                                }
                            }
                            else
                            {
                                sheet.GetRow(No).CreateCell(2).SetCellValue("");
                            }
                        }
                        dtTemp1.Columns.Remove("No");
                        dtTemp1.Columns.Remove("Status");

                        DataRow drMastre = null;
                        foreach (DataRow dr in dtTemp1.Rows)
                        {
                            drMastre = dtPromo.NewRow();
                            dtPromo.Rows.Add(drMastre);
                            drMastre["SPromoID"] = dr["SPromoID"];
                            drMastre["GroupID"] = dr["GroupID"];
                            drMastre["FieldName"] = dr["FieldName"];
                            drMastre["Value"] = dr["Value"];
                        }
                        if (!isPass)
                        {
                            Torvoza.Eip.BusinessCommon.ShowMessage("存在货号导入失败，请检查！" + falseNo, "");
                        }
                        promoGoodsCondition1.ShowData();
                    }
                    file.Close();

                }
                finally
                {
                    if (file != null)
                        file.Dispose();
                }
                #endregion

                #region 导出修改过的文件
                // Writes the marked workbook back to the file it was read from, deleting an xlsx
                // file first.
                if (System.IO.File.Exists(path) && wb is XSSFWorkbook)
                {
                    System.IO.File.Delete(path);
                }
                file = System.IO.File.Open(path, FileMode.Create, FileAccess.ReadWrite);
                try
                {

                    wb.Write(file);
                    file.Close();
                }
                finally
                {
                    if (file != null)
                        file.Dispose();
                }
                #endregion
            }
            finally
            {

                if (fw != null)
                {

                    fw.Close();
                }
            }

        }

        private void tabControlDorvitec1_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            // Only the goods tab is guarded. Without store rights the change is cancelled and the
            // current tab stays.
            if (e.Page.Equals(tabPromo))
            {
                if (!HaveCustomerRight)
                {
                    Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许查看!", "提示");
                    e.Cancel = true;
                    return;
                }
            }
        }


        #endregion

        /// <summary>
        /// Drag state for resizing the tab control: whether the left button is down, and the Y
        /// position where it was pressed.
        /// </summary>
        bool IsRestSize = false;
        int y = 0;
        /// <summary>
        /// A left press starts the drag and records the press point in the control's own
        /// coordinates.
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
                #region
                // Resizes from the top edge. Moving the cursor up by d makes the control taller by
                // d and moves its top up by d. The move is allowed only while the height stays
                // above 25 and the top stays below 50. For example, pressing at 10 and moving to 4
                // adds 6 to the height and raises the top by 6. X is pinned to 0.
                if ((tabControlDorvitec1.Height + y - e.Y) > 25 && (tabControlDorvitec1.Location.Y + e.Y - y) > 50)
                {
                    tabControlDorvitec1.Height += (y - e.Y);
                    tabControlDorvitec1.Location.Offset(0, (e.Y - y));
                    tabControlDorvitec1.Location = new Point(0, tabControlDorvitec1.Location.Y + (e.Y - y));
                }
                // The anchor stays at the press point, because the control moves with the cursor
                // and the cursor stays at that point relative to the control.
                #endregion
            }
        }

        private void tabControlDorvitec1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the left button ends the drag, so later moves without a press are
                // ignored.
                IsRestSize = false;
            }
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container when disposing, then the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. The gvPromo handlers, the option check
        /// handlers, the button clicks and the tab control's mouse and page-changing handlers are
        /// attached here rather than in code above.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCustomer = new Dorvitec.Windows.LabelDorvitec();
            this.txtIsPostedTag = new Dorvitec.Windows.TextBoxDorvitec();
            this.promoMainInfo1 = new PromoMainInfo();
            this.gbxOptions = new Dorvitec.Windows.GroupBoxDorvitec();
            this.chkCantExchange = new DevExpress.XtraEditors.CheckEdit();
            this.chkCantUseValueCard = new Dorvitec.Windows.CheckBoxDorvitec();
            this.chkOnlyVIP = new DevExpress.XtraEditors.CheckEdit();
            this.chkSpecPrice = new DevExpress.XtraEditors.CheckEdit();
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
            this.promoGoodsCondition1 = new PromoGoodsCondition();
            this.dgPromo = new Dorvitec.Windows.DataGridViewDorvitec();
            this.gvPromo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDiscount = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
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
            ((System.ComponentModel.ISupportInitialize)(this.chkCantExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCantUseValueCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyVIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSpecPrice.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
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
            this.lblCustomer.Size = new System.Drawing.Size(954, 20);
            this.lblCustomer.TabIndex = 5;
            this.lblCustomer.Text = "7 - 零售价促销";
            this.lblCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIsPostedTag
            // 
            this.txtIsPostedTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIsPostedTag.EditValue = "未审核";
            this.txtIsPostedTag.Enabled = false;
            this.txtIsPostedTag.Location = new System.Drawing.Point(867, 1);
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
            this.txtIsPostedTag.Size = new System.Drawing.Size(63, 20);
            this.txtIsPostedTag.TabIndex = 72;
            // 
            // promoMainInfo1
            // 
            this.promoMainInfo1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.promoMainInfo1.BalanceDiscount = new decimal(new int[] {
            1,
            0,
            0,
            0});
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
            this.promoMainInfo1.Size = new System.Drawing.Size(953, 230);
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
            this.gbxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxOptions.Controls.Add(this.chkCantExchange);
            this.gbxOptions.Controls.Add(this.chkCantUseValueCard);
            this.gbxOptions.Controls.Add(this.chkOnlyVIP);
            this.gbxOptions.Controls.Add(this.chkSpecPrice);
            this.gbxOptions.Controls.Add(this.chkOverlayAll);
            this.gbxOptions.Controls.Add(this.txtDigits);
            this.gbxOptions.Controls.Add(this.labelControl1);
            this.gbxOptions.Controls.Add(this.chkRestoreDpPrice);
            this.gbxOptions.Controls.Add(this.chkVipNotIntegral);
            this.gbxOptions.Controls.Add(this.chkVipNotDiscount);
            this.gbxOptions.Location = new System.Drawing.Point(4, 258);
            this.gbxOptions.Name = "gbxOptions";
            this.gbxOptions.Size = new System.Drawing.Size(944, 55);
            this.gbxOptions.TabIndex = 74;
            this.gbxOptions.Text = "促销选项";
            // 
            // chkCantExchange
            // 
            this.chkCantExchange.Location = new System.Drawing.Point(765, 27);
            this.chkCantExchange.Name = "chkCantExchange";
            this.chkCantExchange.Properties.Caption = "不能抵减积分";
            this.chkCantExchange.Size = new System.Drawing.Size(92, 19);
            this.chkCantExchange.TabIndex = 85;
            // 
            // chkCantUseValueCard
            // 
            this.chkCantUseValueCard.Location = new System.Drawing.Point(525, 28);
            this.chkCantUseValueCard.Name = "chkCantUseValueCard";
            this.chkCantUseValueCard.Properties.Caption = "不能使用储值卡";
            this.chkCantUseValueCard.Size = new System.Drawing.Size(109, 19);
            this.chkCantUseValueCard.TabIndex = 84;
            // 
            // chkOnlyVIP
            // 
            this.chkOnlyVIP.Location = new System.Drawing.Point(428, 28);
            this.chkOnlyVIP.Name = "chkOnlyVIP";
            this.chkOnlyVIP.Properties.Caption = "只能会员参加";
            this.chkOnlyVIP.Size = new System.Drawing.Size(100, 19);
            this.chkOnlyVIP.TabIndex = 83;
            // 
            // chkSpecPrice
            // 
            this.chkSpecPrice.Location = new System.Drawing.Point(378, 28);
            this.chkSpecPrice.Name = "chkSpecPrice";
            this.chkSpecPrice.Properties.Caption = "特价";
            this.chkSpecPrice.Size = new System.Drawing.Size(43, 19);
            this.chkSpecPrice.TabIndex = 83;
            // 
            // chkOverlayAll
            // 
            this.chkOverlayAll.Location = new System.Drawing.Point(302, 28);
            this.chkOverlayAll.Name = "chkOverlayAll";
            this.chkOverlayAll.Properties.Caption = "叠加全部";
            this.chkOverlayAll.Size = new System.Drawing.Size(70, 19);
            this.chkOverlayAll.TabIndex = 83;
            // 
            // txtDigits
            // 
            this.txtDigits.Location = new System.Drawing.Point(682, 27);
            this.txtDigits.Name = "txtDigits";
            this.txtDigits.Properties.Mask.EditMask = "\\d*";
            this.txtDigits.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtDigits.Properties.Mask.ShowPlaceHolders = false;
            this.txtDigits.Size = new System.Drawing.Size(59, 20);
            this.txtDigits.TabIndex = 6;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(640, 30);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "小数位";
            // 
            // chkRestoreDpPrice
            // 
            this.chkRestoreDpPrice.Location = new System.Drawing.Point(190, 28);
            this.chkRestoreDpPrice.Name = "chkRestoreDpPrice";
            this.chkRestoreDpPrice.Properties.AutoWidth = true;
            this.chkRestoreDpPrice.Properties.Caption = "会员还原吊牌价";
            this.chkRestoreDpPrice.Size = new System.Drawing.Size(106, 19);
            this.chkRestoreDpPrice.TabIndex = 4;
            this.chkRestoreDpPrice.CheckedChanged += new System.EventHandler(this.chkRestoreDpDiscount_CheckedChanged);
            // 
            // chkVipNotIntegral
            // 
            this.chkVipNotIntegral.Location = new System.Drawing.Point(102, 28);
            this.chkVipNotIntegral.Name = "chkVipNotIntegral";
            this.chkVipNotIntegral.Properties.AutoWidth = true;
            this.chkVipNotIntegral.Properties.Caption = "会员不积分";
            this.chkVipNotIntegral.Size = new System.Drawing.Size(82, 19);
            this.chkVipNotIntegral.TabIndex = 4;
            // 
            // chkVipNotDiscount
            // 
            this.chkVipNotDiscount.Location = new System.Drawing.Point(14, 28);
            this.chkVipNotDiscount.Name = "chkVipNotDiscount";
            this.chkVipNotDiscount.Properties.AutoWidth = true;
            this.chkVipNotDiscount.Properties.Caption = "会员不打折";
            this.chkVipNotDiscount.Size = new System.Drawing.Size(82, 19);
            this.chkVipNotDiscount.TabIndex = 3;
            this.chkVipNotDiscount.CheckedChanged += new System.EventHandler(this.chkVipNotDiscount_CheckedChanged);
            // 
            // tabControlDorvitec1
            // 
            this.tabControlDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlDorvitec1.Location = new System.Drawing.Point(4, 316);
            this.tabControlDorvitec1.Margin = new System.Windows.Forms.Padding(1);
            this.tabControlDorvitec1.Name = "tabControlDorvitec1";
            this.tabControlDorvitec1.SelectedTabPage = this.xtraTabPage1;
            this.tabControlDorvitec1.Size = new System.Drawing.Size(950, 166);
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
            this.xtraTabPage1.Size = new System.Drawing.Size(944, 137);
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
            this.promoCustomerCondition1.Size = new System.Drawing.Size(944, 137);
            this.promoCustomerCondition1.TabIndex = 0;
            // 
            // tabPromo
            // 
            this.tabPromo.Controls.Add(this.layoutControl1);
            this.tabPromo.Name = "tabPromo";
            this.tabPromo.Size = new System.Drawing.Size(944, 137);
            this.tabPromo.Text = "&2.促销货品";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnBatchImport);
            this.layoutControl1.Controls.Add(this.btnOK);
            this.layoutControl1.Controls.Add(this.txtData);
            this.layoutControl1.Controls.Add(this.chkDiscount);
            this.layoutControl1.Controls.Add(this.promoGoodsCondition1);
            this.layoutControl1.Controls.Add(this.dgPromo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(944, 137);
            this.layoutControl1.TabIndex = 14;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnBatchImport
            // 
            this.btnBatchImport.Location = new System.Drawing.Point(833, 3);
            this.btnBatchImport.Name = "btnBatchImport";
            this.btnBatchImport.Size = new System.Drawing.Size(108, 22);
            this.btnBatchImport.StyleController = this.layoutControl1;
            this.btnBatchImport.TabIndex = 81;
            this.btnBatchImport.Text = "\u3000导入\u3000";
            this.btnBatchImport.Click += new System.EventHandler(this.btnBatchImport_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(723, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(106, 22);
            this.btnOK.StyleController = this.layoutControl1;
            this.btnOK.TabIndex = 80;
            this.btnOK.Text = "\u3000确定\u3000";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtData
            // 
            this.txtData.Location = new System.Drawing.Point(566, 3);
            this.txtData.Name = "txtData";
            this.txtData.Properties.Mask.EditMask = "\\d*.?\\d*";
            this.txtData.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtData.Properties.Mask.ShowPlaceHolders = false;
            this.txtData.Size = new System.Drawing.Size(153, 20);
            this.txtData.StyleController = this.layoutControl1;
            this.txtData.TabIndex = 79;
            // 
            // chkDiscount
            // 
            this.chkDiscount.EditValue = true;
            this.chkDiscount.Location = new System.Drawing.Point(372, 3);
            this.chkDiscount.Name = "chkDiscount";
            this.chkDiscount.Properties.Caption = "折扣方式";
            this.chkDiscount.Size = new System.Drawing.Size(127, 19);
            this.chkDiscount.StyleController = this.layoutControl1;
            this.chkDiscount.TabIndex = 78;
            this.chkDiscount.CheckedChanged += new System.EventHandler(this.chkDiscount_CheckedChanged);
            // 
            // promoGoodsCondition1
            // 
            this.promoGoodsCondition1.DataSource = null;
            this.promoGoodsCondition1.GroupType = 1;
            this.promoGoodsCondition1.GroupVisible = true;
            this.promoGoodsCondition1.Language = "A";
            this.promoGoodsCondition1.Location = new System.Drawing.Point(3, 3);
            this.promoGoodsCondition1.Name = "promoGoodsCondition1";
            this.promoGoodsCondition1.ReturnID = 0;
            this.promoGoodsCondition1.ReturnMessage = "没有数据";
            this.promoGoodsCondition1.Size = new System.Drawing.Size(360, 131);
            this.promoGoodsCondition1.TabIndex = 77;
            // 
            // dgPromo
            // 
            this.dgPromo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgPromo.Location = new System.Drawing.Point(372, 29);
            this.dgPromo.MainView = this.gvPromo;
            this.dgPromo.Name = "dgPromo";
            this.dgPromo.Size = new System.Drawing.Size(569, 105);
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
            this.gvPromo.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvPromo_CellValueChanged);
            this.gvPromo.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gvPromo_ValidatingEditor);
            this.gvPromo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvPromo_KeyDown);
            this.gvPromo.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gvPromo_InitNewRow);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem1,
            this.splitterItem1,
            this.layoutControlItem3,
            this.lciDiscount,
            this.layoutControlItem5,
            this.layoutControlItem4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(944, 137);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.dgPromo;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(369, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(573, 109);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.promoGoodsCondition1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(364, 135);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(364, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(5, 135);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.chkDiscount;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(369, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(131, 26);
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
            this.lciDiscount.Location = new System.Drawing.Point(500, 0);
            this.lciDiscount.Name = "lciDiscount";
            this.lciDiscount.Size = new System.Drawing.Size(220, 26);
            this.lciDiscount.Text = "统一折扣：";
            this.lciDiscount.TextSize = new System.Drawing.Size(60, 14);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnOK;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(720, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.btnBatchImport;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(830, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(112, 26);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.promoVIPCondition1);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(944, 137);
            this.xtraTabPage3.Text = "&5.促销会员";
            // 
            // promoVIPCondition1
            // 
            this.promoVIPCondition1.DataSource = null;
            this.promoVIPCondition1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.promoVIPCondition1.Location = new System.Drawing.Point(0, 0);
            this.promoVIPCondition1.Name = "promoVIPCondition1";
            this.promoVIPCondition1.Size = new System.Drawing.Size(944, 137);
            this.promoVIPCondition1.TabIndex = 0;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.dgRepeat);
            this.xtraTabPage2.Controls.Add(this.btnRepeat);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(944, 137);
            this.xtraTabPage2.Text = "叠加";
            // 
            // dgRepeat
            // 
            this.dgRepeat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgRepeat.Location = new System.Drawing.Point(3, 29);
            this.dgRepeat.MainView = this.gvRepeat;
            this.dgRepeat.Name = "dgRepeat";
            this.dgRepeat.Size = new System.Drawing.Size(938, 106);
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
            this.txtIsCancelTag.Location = new System.Drawing.Point(798, 1);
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
            this.txtIsCancelTag.Size = new System.Drawing.Size(63, 20);
            this.txtIsCancelTag.TabIndex = 76;
            // 
            // showDataControl1
            // 
            this.showDataControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.showDataControl1.Language = "A";
            this.showDataControl1.Location = new System.Drawing.Point(4, 489);
            this.showDataControl1.Name = "showDataControl1";
            this.showDataControl1.ReturnID = 0;
            this.showDataControl1.ReturnMessage = "没有数据";
            this.showDataControl1.Size = new System.Drawing.Size(950, 38);
            this.showDataControl1.TabIndex = 78;
            // 
            // FormPromotions7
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
            this.Name = "FormPromotions7";
            this.Size = new System.Drawing.Size(954, 530);
            this.Load += new System.EventHandler(this.FormPromotions7_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtIsPostedTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).EndInit();
            this.gbxOptions.ResumeLayout(false);
            this.gbxOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCantExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCantUseValueCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyVIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSpecPrice.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRepeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRepeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsCancelTag.Properties)).EndInit();
            this.ResumeLayout(false);

        }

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
        /// Grid bound by DisplayData to the SPromoExSpType detail table. Its DataSource is what
        /// checkPromoMathod, AddData, btnOK and the imports read and change.
        /// </summary>
        private Dorvitec.Windows.DataGridViewDorvitec dgPromo;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPromo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        /// <summary>
        /// Condition control whose table holds one row per goods group. Its focused GroupID filters
        /// the detail grid and selects the rows for btnOK, AddData and DeleteData.
        /// </summary>
        private PromoGoodsCondition promoGoodsCondition1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private Dorvitec.Windows.CheckBoxDorvitec chkVipNotIntegral;
        private Dorvitec.Windows.CheckBoxDorvitec chkVipNotDiscount;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl dgRepeat;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRepeat;
        private DevExpress.XtraEditors.SimpleButton btnRepeat;
        private DevExpress.XtraEditors.TextEdit txtDigits;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Dorvitec.Windows.CheckBoxDorvitec chkRestoreDpPrice;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.TextEdit txtData;
        private DevExpress.XtraEditors.CheckEdit chkDiscount;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem lciDiscount;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton btnBatchImport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private ShowDataControl showDataControl1;
        private DevExpress.XtraEditors.CheckEdit chkOverlayAll;
        private DevExpress.XtraEditors.CheckEdit chkSpecPrice;
        private DevExpress.XtraEditors.CheckEdit chkOnlyVIP;
        private Dorvitec.Windows.CheckBoxDorvitec chkCantUseValueCard;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private PromoVIPCondition promoVIPCondition1;
        private DevExpress.XtraEditors.CheckEdit chkCantExchange;

        #endregion
    }
}
