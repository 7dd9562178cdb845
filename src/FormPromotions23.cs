/*
 * Hosts a form for promotion bills of type 23, where each row of the promotion-method grid pairs a
 * VIP grade with an integral value, for chosen shops and goods conditions. Toolbar clicks arrive
 * through ButtonsClick, which sets _BillState, switches editing on or off through
 * SetControlStatus, and calls the SPromoEx agent to save, delete, post, cancel or copy a bill.
 * DisplayData loads one bill into the shared _DsMain DataSet and binds its tables straight to the
 * child controls and grids, so edits made in the UI land in those tables. Before a save,
 * SetBillData rebuilds the header row and option rows from the controls. GridSetting looks up
 * gvPromo columns by name, so the Load handler calls DisplayData first to bind the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;

using System.Windows.Forms;
using DevExpress.XtraEditors;
using Dorvitec.Windows;
using Dorvitec.Generic;
using Dorvitec.Pos;
using Dorvitec.Common;
using static Torvoza.Common.GenericCommon;
using Torvoza.Fgs.Agent;
using Common = Dorvitec.Common;
using Generic = Dorvitec.Generic;

namespace RentaNor
{
    /// <summary>
    /// 购物赠送积分
    /// </summary>
    public class FormPromotions23 : AreaWorkBase
    {
        #region 私有变量
        /// <summary>
        /// Module key given to both the left lookup tools and the toolbar in LoadThisWorkToFrame;
        /// the toolbar's cancel button is checked against a different module name.
        /// </summary>
        private const string ModuleID = "SpromoShoppingGivingIntegral"; //模块ID

        /// <summary>
        /// Name of the _DsMain table holding the promotion-method rows bound to dgPromo; the Add
        /// case sets default SPromoID and IsFirstSale values on its columns.
        /// </summary>
        private const string SPromoExSpType = "SPromoExSpType23";
        /// <summary>
        /// Promotion type code written into every saved header row and given to the find dialog so
        /// the search is limited to this type.
        /// </summary>
        private const string SPromoTypeID = "23";

        public static AreaWorkBase MyAreaWorkBase = null;
        /// <summary>
        /// Number of the bill shown or being edited. Display, Add, Save, the copy flow and the
        /// handleBill constructor set it; delete, post, cancel and the option rows in SetBillData
        /// read it. An empty value means no bill is selected, and ButtonCopyMethod rejects that
        /// case.
        /// </summary>
        private string _BillID = "";

        private Dorvitec.Generic.WsDorvitecGeneric.Customer[] _Customers;
        /// <summary>
        /// Web service client that SetShopData uses to fetch the retail payment list.
        /// </summary>
        private Dorvitec.Generic.WebServiceDorvitecGeneric wsDorvitecGeneric = new Generic.WebServiceDorvitecGeneric(); //调用webService对象
        private LookupGridTools _FindTools;
        /// <summary>
        /// Copied from the loaded header's Posted column by DisplayData and handed to the toolbar
        /// after each load, so the toolbar can pick its buttons.
        /// </summary>
        private bool _IsPosted = false; //审核标志
        private bool _IsCancel = false; //取消标志
        /// <summary>
        /// The bill's DataSet from SPromoEx.SelectByID. It is replaced on every DisplayData call,
        /// and its tables are bound directly to the controls, so Save sends what the user edited.
        /// It stays null until the first DisplayData.
        /// </summary>
        private DataSet _DsMain;
        private DataSet _MasterData = new DataSet();

        /// <summary>
        /// Result of the per-user shop right check for the loaded bill. When it is false, delete,
        /// post and cancel are refused and the promotion-method tab cannot be opened. The Add case
        /// sets it back to true.
        /// </summary>
        private bool HaveCustomerRight = true; //店铺权限标志

        private LabelDorvitec lblCustomer;
        private TextBoxDorvitec txtIsPostedTag;
        private PromoMainInfo promoMainInfo1;
        private GroupBoxDorvitec gbxOptions;
        private TabControlDorvitec tabControlDorvitec1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage tabPromo;
        private PromoCustomerCondition promoCustomerCondition1;
        private PromoGoodsCondition promoGoodsCondition1;
        private DataGridViewDorvitec dgPromo;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPromo;
        private TextBoxDorvitec txtIsCancelTag;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtBirthRangeDay;
        private System.Windows.Forms.RadioButton rbBirthRangeDay;
        private System.Windows.Forms.RadioButton rbBirthday;
        private System.Windows.Forms.RadioButton rbBirthMonth;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtBuyCount;
        private DevExpress.XtraEditors.TextEdit txtBuyTimes;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraGrid.GridControl dgRepeat;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRepeat;
        private DevExpress.XtraEditors.SimpleButton btnRepeat;
        private DevExpress.XtraEditors.CheckEdit chkNotOverlayCalculate;
        private ShowDataControl showDataControl1;
        private DevExpress.XtraEditors.CheckEdit chkOverlayAll;
        /// <summary>
        /// Bill number passed to the second constructor; when it is not empty, the Load handler
        /// opens that bill directly.
        /// </summary>
        private String _handleBill = "";
        /// <summary>
        /// True between a left mouse press and release on the tab control, while dragging resizes
        /// the control.
        /// </summary>
        private bool IsRestSize = false;
        /// <summary>
        /// Vertical mouse position at the press, in tab-control coordinates, used as the drag
        /// anchor for resizing.
        /// </summary>
        private int y;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数 购物赠送积分
        /// </summary>
        /// <param name="parentForm">父窗体</param>
        public FormPromotions23(FormConsoleBase parentForm)
        {
            // The controls must exist before LoadThisWorkToFrame and SetControlStatus touch them.
            InitializeComponent();

            MainConsole = parentForm;

            // Creates _FindTools, which SetControlStatus reads on the next line, so this call must
            // come first.
            LoadThisWorkToFrame();
            SetControlStatus(false);
        }

        /// <summary>
        /// 构造函数 购物赠送积分
        /// </summary>
        /// <param name="parentForm">父窗体</param>
        /// <param name="handleBill">处理的单据</param>
        public FormPromotions23(FormConsoleBase parentForm, string handleBill)
        {
            // Stored before anything else so the Load handler can see it.
            this._handleBill = handleBill;
            InitializeComponent();

            MainConsole = parentForm;

            LoadThisWorkToFrame();
            SetControlStatus(false);
        }

        #endregion

        /// <summary>
        /// 加载主窗体显示
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            DevExpress.Utils.WaitDialogForm waitDialog = null;
            try
            {
                // Reads the language from MainConsole, so MainConsole must be assigned before this
                // method runs.
                Language = MainConsole.globalDorvitec.LanguageID;

                #region Left 界面树工具

                // Clears any tools already docked in the frame before the new ones are attached.
                ClearWorkTools();

                _FindTools = new LookupGridTools(this, ModuleID);
                _FindTools.WorkType = ShopWorkType.SpromoExFind;
                this[ToolsPosition.Left] = _FindTools;

                // Each time this event fires, the find dialog opens and the list is refilled if
                // the user confirms.
                _FindTools.FocusedRowChanged += new EventHandler<ObjectEventArgs>(LookupGridTools_FocusedRowChanged);

                #endregion Left

                #region Buttons 工具条

                this[ToolsPosition.Buttons] = new ShopButtonTools(this, ModuleID);

                #endregion Buttons

                ShopButtonTools buttonTools = (ShopButtonTools)this[ToolsPosition.Buttons];
                buttonTools.ShowExportButton = false;
                buttonTools.ShowImportButton = false;
                buttonTools.ShowPrintButton = false;
                buttonTools.ShowBarcodeButton = false;
                // The cancel button appears only when the current user has rights to the
                // SpromoExUndoAction module.
                buttonTools.ShowCancelButton =//检查该模块是否存在菜单
                        GlobalDorvitec.GlobalDorvitecObject.RightListObject.IsHaveModuleRight("SpromoExUndoAction") ;
                buttonTools.ShowCopyButton = true;

                // Shows the tools configured above; the button flags must be set before this call.
                LoadWorkTools();
            }
            catch (Exception ex)
            {
                // A failure while building the tools is shown to the user instead of escaping from
                // the constructor.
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

        private void LookupGridTools_FocusedRowChanged(object sender, ObjectEventArgs e)
        {
            // Opens a find dialog limited to this promotion type. On OK, it replaces every row of
            // the lookup list with the bills SPromoEx.Find returns for the chosen filter, mapping
            // SPromoID to Bill and the date columns to yyyy-MM-dd text. A DBNull in any of the
            // three date columns makes Convert.ToDateTime throw.
            FindPromo FindPromoForm = new FindPromo(MainConsole.globalDorvitec);
            FindPromoForm.Type = SPromoTypeID;
            if (FindPromoForm.ShowDialog() == DialogResult.OK)
            {
                DataTable dt = SPromoEx.Find(FindPromoForm.FilterTable);
                DataTable table = _FindTools.DataSource;
                // Old rows are cleared first, so the list shows only the latest search result.
                table.Rows.Clear();
                foreach (DataRow dr in dt.Rows)
                {
                    DataRow drNew = table.NewRow();
                    drNew["Bill"] = dr["SPromoID"];
                    drNew["Posted"] = dr["Posted"];
                    drNew["Date"] = Convert.ToDateTime(dr["SPromo_Date"]).ToString("yyyy-MM-dd");
                    drNew["Remark"] = dr["Remark"];
                    drNew["Description"] = dr["Description"];
                    drNew["SPromoTypeName"] = dr["SPromoTypeName"];
                    drNew["Cancel"] = dr["Cancel"];
                    drNew["TakeEffectDate"] = Convert.ToDateTime(dr["TakeEffectDate"]).ToString("yyyy-MM-dd");
                    drNew["LapseDate"] = Convert.ToDateTime(dr["LapseDate"]).ToString("yyyy-MM-dd");
                    table.Rows.Add(drNew);
                }
                // Assigned back so the lookup grid picks up the refilled table.
                _FindTools.DataSource = table;
            }
        }

        private void FormPromotions8_Load(object sender, EventArgs e)
        {
            // Loading an empty ID gives dgPromo and dgRepeat a bound table before GridSetting
            // looks up their columns by name. The form then starts cleared and read-only.
            DisplayData("");
            GridSetting();
            ClearUI();
            SetControlStatus(false);
            // When a bill number was passed in, that bill is loaded right away and the toolbar is
            // set to its normal state for the bill's posted flag.
            if (_handleBill != "")
            {
                _BillID = _handleBill;
                DisplayData(_handleBill);
                //显示相应的工具栏按钮
                ((ShopButtonTools)this[ToolsPosition.Buttons]).IsPosted = _IsPosted;
                ((ShopButtonTools)this[ToolsPosition.Buttons]).SetButtons("NormalState");
            }
        }

        /// <summary>
        /// 清除单据
        /// </summary>
        private void ClearUI()
        {
            // Resets the header, shop, goods and operator controls and both option checks. The
            // overlap and promotion-method tables are emptied in place rather than replaced, so
            // grid bindings stay valid. Both status tags return to their blue unposted and
            // uncancelled look.
            promoMainInfo1.Reset();
            promoCustomerCondition1.Reset();
            promoGoodsCondition1.Reset();
            showDataControl1.Reset();
            chkNotOverlayCalculate.Checked = false;
            chkOverlayAll.Checked = false;
            // _DsMain is null only before the first DisplayData call.
            if (_DsMain != null)
            {
                _DsMain.Tables["SPromoExOverlap"].Rows.Clear();
                _DsMain.Tables[SPromoExSpType].Rows.Clear();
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

        #region 控制控件焦点事件，设置表格里的活动焦点

        /// <summary>
        /// 控制主窗体所有控件的可用性
        /// </summary>
        /// <param name="enabled"></param>
        private void SetControlStatus(bool enabled)
        {
            // enabled true unlocks the editors and locks the left lookup; false does the reverse.
            // This keeps the user from switching bills in the middle of an edit.
            promoMainInfo1.Enabled = enabled;
            promoCustomerCondition1.SetControlStatus(enabled);
            promoGoodsCondition1.SetControlStatus(enabled);
            gvPromo.OptionsBehavior.Editable = enabled;

            // The overlap button follows _BillState rather than enabled. It is active only in Edit
            // state, so after Add it stays disabled until the bill is saved and reopened with
            // Modify.
            if (_BillState == Dorvitec.Generic.WsDorvitecModule.ObjectState.Edit)
            {
                btnRepeat.Enabled = true;
            }
            else
            {
                btnRepeat.Enabled = false;
            }

            _FindTools.Enabled = !enabled;
        }
        #endregion

        #region 处理工具条点击
        /// <summary>
        /// 处理工具条点击操作
        /// </summary>
        /// <param name="button">按钮</param>
        /// <param name="e">事件参数</param>
        /// <returns>按钮状态</returns>
        public override bool ButtonsClick(ButtonDorvitec button, EventArgs e)
        {
            // result becomes false only when the user answers No to a confirmation or the save
            // fails. Every other path returns true, including the refusals for missing shop
            // rights.
            bool result = true;
            // The base class handles the click first; the switch below then does this form's part.
            base.ButtonsClick(button, e);
            switch (button.ButtonName)
            {
                case "Display":
                    _BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.ReadOnly;
                    // For Display the event args carry the bill number in ObjectDorvitec.
                    _BillID = (string)((ObjectEventArgs)e).ObjectDorvitec;
                    // DisplayData sets _IsPosted and _IsCancel, which the toolbar receives right
                    // after.
                    DisplayData(_BillID);
                    //显示相应的工具栏按钮
                    ((ShopButtonTools)this[ToolsPosition.Buttons]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.Buttons]).IsCancel = _IsCancel;
                    ((ShopButtonTools)this[ToolsPosition.Buttons]).SetButtons("NormalState");
                    SetControlStatus(false);

                    break;
                case "Add":
                    // A new bill: editing is enabled, then the form is cleared, a fresh number is
                    // drawn, and one promotion-method row is added.
                    _BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.New;
                    ((ShopButtonTools)this[ToolsPosition.Buttons]).IsReset = false;
                    SetControlStatus(true);
                    ClearUI();

                    // The number is requested before any save; Save later writes back whatever
                    // number it returns.
                    _BillID = Torvoza.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "");
                    promoMainInfo1.SPromoID = _BillID;
                    promoMainInfo1.SPromoExTypeID = Common.Utility.GetSPromoExTypeByID(SPromoTypeID);

                    // The column defaults must be set before AddNewRow so the new row starts with
                    // this bill number and IsFirstSale set to true.
                    _DsMain.Tables[SPromoExSpType].Columns["SPromoID"].DefaultValue = _BillID;
                    _DsMain.Tables[SPromoExSpType].Columns["IsFirstSale"].DefaultValue = true;
                    gvPromo.AddNewRow();
                    //需要手动更新行, 不更新直接修改, 实体修改的值无法更新到DataRow
                    gvPromo.UpdateCurrentRow();
                    // A new bill has no shop list yet, so the flag is reset here; the shop right
                    // is checked again when the bill is saved.
                    HaveCustomerRight = true;
                    break;
                case "Modify":
                    // Modify keeps the loaded data and only unlocks it; Edit state also enables
                    // the overlap button.
                    _BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.Edit;
                    SetControlStatus(true);
                    ((ShopButtonTools)this[ToolsPosition.Buttons]).IsReset = false;
                    break;
                case "Delete":
                    // Default answer is No. With shop rights, the bill is deleted on the server
                    // and the form cleared; otherwise only a message is shown.
                    if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (HaveCustomerRight == false)
                        {
                            Common.Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                        }
                        else
                        {
                            ((ShopButtonTools)this[ToolsPosition.Buttons]).IsReset = true;//重置所有工具栏按钮的状态
                            //获取单击删除中所需要用到的数据
                            BillOperateEventArgs args = (BillOperateEventArgs)e;
                            // Writes the bill number into the event args, which must be a
                            // BillOperateEventArgs for this cast to succeed.
                            args.BillID = _BillID;
                            //进行删除操作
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
                    // Default answer is No. After a successful post, the bill is reloaded so
                    // _IsPosted comes from the server before the toolbar is reset.
                    if (XtraMessageBox.Show("请确认是否审核", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (HaveCustomerRight == false)
                        {
                            Common.Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                        }
                        else
                        {
                            ButtonPostMethod();
                            txtIsPostedTag.Text = "审核";
                            txtIsPostedTag.ForeColor = Color.Red;
                            txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;

                            DisplayData(_BillID);
                            //显示相应的工具栏按钮
                            ((ShopButtonTools)this[ToolsPosition.Buttons]).IsPosted = _IsPosted;
                            ((ShopButtonTools)this[ToolsPosition.Buttons]).SetButtons("NormalState");
                        }
                    }
                    else
                    {
                        result = false;
                    }
                    break;
                case "Save":
                    // The form drops to read-only only when the save succeeds; on failure it stays
                    // editable so the user can correct the data.
                    result = ButtionSaveMethod();
                    if (result)
                    {
                        XtraMessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        _BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.ReadOnly;
                        SetControlStatus(false);
                        //显示相应的工具栏按钮
                        ((ShopButtonTools)this[ToolsPosition.Buttons]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Buttons]).SetButtons("NormalState");
                    }
                    break;
                case "Reset":
                    // Discards edits by reloading the bill whose number is in the header control.
                    if (XtraMessageBox.Show("请确认是否撤消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        _BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.ReadOnly;
                        ((ShopButtonTools)this[ToolsPosition.Buttons]).IsReset = true;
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
                // Cancels on the server, then reloads so _IsPosted and _IsCancel come from the
                // saved bill, and finally marks the cancel tag red.
                case "Cancel":
                    if (XtraMessageBox.Show("请确认是否取消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (HaveCustomerRight == false)
                        {
                            Common.Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                        }
                        else
                        {
                            ButtonCancelMethod();
                            DisplayData(_BillID);
                            //显示相应的工具栏按钮
                            ((ShopButtonTools)this[ToolsPosition.Buttons]).IsPosted = _IsPosted;
                            ((ShopButtonTools)this[ToolsPosition.Buttons]).IsCancel = _IsCancel;
                            ((ShopButtonTools)this[ToolsPosition.Buttons]).SetButtons("NormalState");
                            //加取消标志
                            txtIsCancelTag.Text = "取消";
                            txtIsCancelTag.ForeColor = Color.Red;
                            txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                    break;
                case "Close":
                    // Closes the hosting console, which contains this work area.
                    MainConsole.Close();
                    break;
                case "Copy":
                    // Asks for its own confirmations.
                    ButtonCopyMethod();
                    break;
                default:
                    break;
            }
            return result;
        }

        #endregion 处理工具条点击

        #region 窗口快捷键事件处理

        /// <summary>
        /// 注册KeyDown事件，处理快捷键
        /// </summary>
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            // Leaves every key unhandled; this form defines no shortcuts of its own.
            e.Handled = false;
        }
        #endregion

        #region 检查是否可以进行保存操作
        /// <summary>
        /// 保存促销单主表和促销单明细表——结束
        /// </summary>
        /// <returns></returns>
        private bool ButtionSaveMethod()
        {

            // Validation runs before anything is written into _DsMain, so a rejected save leaves
            // the tables unchanged.
            if (!CheckSaveData())
            {
                return false;
            }

            //对界面单据数据进行处理后保存
            SetBillData(_DsMain);

            // The shop table is copied because a DataTable can belong to only one DataSet. The
            // right check then receives a DataSet that holds only the shops.
            DataTable customer = _DsMain.Tables["SPromoExCustomer"].Copy();
            DataSet dsCustomer = new DataSet();
            dsCustomer.Tables.Add(customer);

            //店铺权限检查
            if (SPromoEx.CheckCustomerRight(MainConsole.globalDorvitec.UserID, dsCustomer) == false)
            {
                Common.Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
                return false;
            }
            // isEdit is true only in Edit state; a bill in New state is sent with false.
            bool isEdit = false;
            if (_BillState == Dorvitec.Generic.WsDorvitecModule.ObjectState.Edit)
            {
                isEdit = true;
            }
            //保存单据操作
            _BillID = SPromoEx.Save(_DsMain, isEdit, promoMainInfo1.SPromoID, MainConsole.globalDorvitec.UserID);

            //更新单号
            promoMainInfo1.SPromoID = _BillID;
            // The returned number also replaces _BillID, so later post, cancel and delete act on
            // the saved bill.
            return true;
        }

        /// <summary>
        /// 检查保存的数据
        /// </summary>
        /// <returns></returns>
        private bool CheckSaveData()
        {
            // The year, month and day lists are required only when SpDateType is 2; other date
            // types skip these three checks.
            if (promoMainInfo1.SpDateType == 2)
            {

            if (Dorvitec.Generic.GenericObject.IsHasRow(promoMainInfo1.YearDataSource) == false)
            {
                Common.Utility.ShowMessage("请选择促销年份", "数据检查");
                return false;
            }

            if (Dorvitec.Generic.GenericObject.IsHasRow(promoMainInfo1.MonthDataSource) == false)
            {
                Common.Utility.ShowMessage("请选择促销月份", "数据检查");
                return false;
            }
            if (Dorvitec.Generic.GenericObject.IsHasRow(promoMainInfo1.DayDataSource) == false)
            {
                Common.Utility.ShowMessage("请选择促销日期", "数据检查");
                return false;
            }
            }

            // Equal dates pass; only a lapse date before the effective date is rejected.
            if (promoMainInfo1.TakeEffectDate > promoMainInfo1.LapseDate)
            {
                Common.Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }

            // BalanceDiscount must lie in (0, 1]: 1 and 0.85 pass, while 0 and 1.2 are rejected.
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

            // With no shops chosen, the user may accept all shops outside agent mode; in agent
            // mode a shop is required. Either refusal switches to the shop tab at index 0.
            if (checkCustomer() == false)
            {
                if (Dorvitec.Generic.GlobalDorvitec.IsAgentMode == false)
                {
                    if (Dorvitec.Common.Utility.ShowMessage
                        ("没有选择促销店铺，是否按所有店铺进行促销?", "询问",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlDorvitec1.SelectedTabPageIndex = 0;
                    return false;
                    }
                }
                else
                {
                      Common.Utility.ShowMessage("请选择促销店铺", "");
                        tabControlDorvitec1.SelectedTabPageIndex = 0;
                        return false;
                
                }
     
            }
            // With no goods condition, the user may accept all goods; answering No switches to the
            // goods tab at index 1.
            if (checkGoodsCondition() == false)
            {
                if (Common.Utility.ShowMessage
                    ("没有选择促销货品条件，是否按所有货品进行促销?", "询问",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlDorvitec1.SelectedTabPageIndex = 1;
                    return false;
                }
            }

            // Only the birthday-range choice needs a day count. The box's RegEx mask already
            // limits input to digits, so only an empty value is checked.
            if (rbBirthRangeDay.Checked)
            {
                if (txtBirthRangeDay.Text == "")
                {
                    Common.Utility.ShowMessage("请输入生日前后天数", "");
                    return false;
                }
            }

            // Checked last, after the shop and goods prompts, so those questions come before this
            // error.
            if (checkPromoMathod() == false)
            {
                Common.Utility.ShowMessage("促销方式设置不完整", "数据检查");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查促销方式是否填好
        /// </summary>
        /// <returns></returns>
        private bool checkPromoMathod()
        {
            // Needs at least one row. Each row that is not deleted must have both VipGrade and
            // Integral non-empty after GenericObject.ConvertToString; the first incomplete row
            // fails the check.
            DataTable dt = (DataTable)dgPromo.DataSource;
            if (Dorvitec.Generic.GenericObject.IsHasRow(dt) == false)
            {
                return false;
            }
            foreach (DataRow dr in dt.Rows)
            {
                // Deleted rows stay in the table until the changes are accepted, and reading their
                // fields throws, so they are skipped.
                if (dr.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                if ((Generic.GenericObject.ConvertToString(dr["VipGrade"]) == "" || Generic.GenericObject.ConvertToString(dr["Integral"]) == ""))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 检查是否选择了促销店铺
        /// </summary>
        /// <returns></returns>
        private bool checkCustomer()
        {
            // True when the shop table bound to the customer condition control has rows.
            DataTable dt = _DsMain.Tables["SPromoExCustomer"];
            if (Dorvitec.Generic.GenericObject.IsHasRow(dt) == false)
            {
                return false;
            }
 
            return true;
        }
        private bool checkGoodsCondition()
        {
            // True when the goods condition table bound to the goods control has rows.
            DataTable dt = _DsMain.Tables["SPromoExGoodsCondition"];
            if (Dorvitec.Generic.GenericObject.IsHasRow(dt) == false)
            {
                return false;
            }
        
            return true;
        }

        private void SetBillData(DataSet ds)
        {
            // The header table is rebuilt from scratch: any loaded row is dropped and one new row
            // is filled from the header control, so the save always sends exactly one header row.
            ds.Tables["SPromoEx"].Rows.Clear();
            DataRow drSPromoEx = ds.Tables["SPromoEx"].NewRow();
            ds.Tables["SPromoEx"].Rows.Add(drSPromoEx);
            drSPromoEx["SPromoID"] = promoMainInfo1.SPromoID;
            drSPromoEx["Description"] = promoMainInfo1.Description;
            drSPromoEx["Manual_ID"] = promoMainInfo1.Manual_ID;
            drSPromoEx["Remark"] = promoMainInfo1.Remark;
            drSPromoEx["SPromo_Date"] = promoMainInfo1.SPromo_Date;
            drSPromoEx["TakeEffectDate"] = promoMainInfo1.TakeEffectDate;
            drSPromoEx["LapseDate"] = promoMainInfo1.LapseDate;
            // Always this form's own type code, whatever type the loaded bill carried.
            drSPromoEx["SPromoTypeID"] = SPromoTypeID;
            drSPromoEx["BalanceDiscount"] = promoMainInfo1.BalanceDiscount;
            // The channel comes from the global settings, not from the loaded bill.
            drSPromoEx["ChannelID"] = GlobalDorvitec.ChannelID;
            drSPromoEx["Priority"] = promoMainInfo1.Priority;
            drSPromoEx["Exclusive"] = promoMainInfo1.Exclusive;

            // The option table is rebuilt the same way. values and names are paired by index, so
            // both arrays must keep the same order and length. For example, index 2 writes Name
            // NotOverlayCalculate with Value 1 when that box is checked and 0 when it is not.
            ds.Tables["SPromoExProp"].Rows.Clear();
            int[] values = new int[] { //促销日期类型
                                    promoMainInfo1.SpDateType , 
                                    //促销货品条件组合类型(满足一个条件即可，还是同时满足所有条件)
                                     (int)promoGoodsCondition1.GroupType,
                                    //促销叠加项(不叠加积分计算，在这里表示积分也能因为其它条件一样被折扣)
                                        Convert.ToInt32(chkNotOverlayCalculate.Checked),
                                    //叠加全部(表示与消费金额可以叠加促销，如果不选中此项，则只按最后优先级高的进行促销)
                                        Convert.ToInt32(chkOverlayAll.Checked)
                                            };
            string[] names = new string[] { "SpDateType", "GoodsConditionGroupType", "NotOverlayCalculate", "OverlayAll" };

            for (int i = 0; i < values.Length; i++)
            {
                DataRow r = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(r);
                // Option rows use _BillID while the header row uses promoMainInfo1.SPromoID; Add
                // and Save set both to the same number.
                r["SPromoID"] = _BillID;
                r["Name"] = names[i];
                r["Value"] = values[i];
            }
        }
        #endregion 检查是否可以进行保存操作


        #region 显示单据内容
        /// <summary>
        /// 显示单据内容
        /// </summary>
        /// <param name="id"></param>
        private void DisplayData(string id)
        {
            // Every call replaces _DsMain, so all bindings below are redone against the new
            // tables; unsaved edits are lost.
            _DsMain = Torvoza.Fgs.Agent.SPromoEx.SelectByID(id);
            // Returns to the shop tab whenever a bill is loaded.
            if (tabControlDorvitec1.SelectedTabPageIndex != 0)
            {
                tabControlDorvitec1.SelectedTabPageIndex = 0;
            }
            // Recomputed for each loaded bill; it controls delete, post, cancel and access to the
            // promotion-method tab.
            HaveCustomerRight = Torvoza.Fgs.Agent.SPromoEx.CheckCustomerRight(MainConsole.globalDorvitec.UserID, id);


            // Tables[0] is the header. Without a row, the form is cleared, but the detail tables
            // are still bound below.
            if (_DsMain.Tables[0].Rows.Count > 0)
            {

                DataRow dr = _DsMain.Tables[0].Rows[0];

                // This local hides the class constant and holds the type stored on the loaded
                // bill.
                string SPromoTypeID = GenericObject.ConvertToString(dr["SPromoTypeID"]);
                promoMainInfo1.SPromoExTypeID = Common.Utility.GetSPromoExTypeByID(SPromoTypeID);
                
                promoMainInfo1.SPromoID = GenericObject.ConvertToString(dr["SPromoID"]);
                promoMainInfo1.Description = GenericObject.ConvertToString(dr["Description"]);
                promoMainInfo1.Manual_ID = GenericObject.ConvertToString(dr["Manual_ID"]);

                promoMainInfo1.Remark = GenericObject.ConvertToString(dr["Remark"]);
                promoMainInfo1.SPromo_Date = Convert.ToDateTime(dr["SPromo_Date"]);

                promoMainInfo1.TakeEffectDate = Convert.ToDateTime(dr["TakeEffectDate"]);
                promoMainInfo1.LapseDate = Convert.ToDateTime(dr["LapseDate"]);

                promoMainInfo1.BalanceDiscount = Generic.GenericObject.ConvertToDecimal(dr["BalanceDiscount"]);

                promoMainInfo1.Exclusive = Generic.GenericObject.ConvertToBoolean(dr["Exclusive"]);
                promoMainInfo1.Priority = Generic.GenericObject.ConvertToString(dr["Priority"]);
                // Both flags come from the header row and decide the tag colours set further down.
                _IsPosted = Generic.GenericObject.ConvertToBoolean(dr["Posted"]);
                _IsCancel = Generic.GenericObject.ConvertToBoolean(dr["Cancel"]);
                Utility.ShowOperator(showDataControl1, dr);
            }
            else
            {
                ClearUI();
            }
            promoMainInfo1.SPromoExTypeID = MainConsole.Text;
            // The date lists are bound directly, so CheckSaveData's year, month and day checks
            // read these same tables.
            promoMainInfo1.YearDataSource = _DsMain.Tables["SPromoExYear"];
            promoMainInfo1.MonthDataSource = _DsMain.Tables["SPromoExMonth"];
            promoMainInfo1.DayDataSource = _DsMain.Tables["SPromoExDay"];
            promoMainInfo1.WeekDataSource = _DsMain.Tables["SPromoExWeek"];
            promoMainInfo1.TimeDataSource = _DsMain.Tables["SPromoExTime"];

            // Binding the shop and goods tables here is what checkCustomer and checkGoodsCondition
            // later inspect.
            promoCustomerCondition1.DataSource = _DsMain.Tables["SPromoExCustomer"];
            promoGoodsCondition1.DataSource = _DsMain.Tables["SPromoExGoodsCondition"];

            // The options are read back from the option rows that SetBillData writes.
            promoGoodsCondition1.GroupType = Dorvitec.Generic.GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsConditionGroupType"));
            promoMainInfo1.SpDateType = Dorvitec.Generic.GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SpDateType"));
            chkNotOverlayCalculate.Checked = Dorvitec.Generic.GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "NotOverlayCalculate"));
            chkOverlayAll.Checked = Dorvitec.Generic.GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OverlayAll"));


            // dgPromo shows the promotion-method table; checkPromoMathod reads it back through
            // dgPromo.DataSource.
            dgPromo.DataSource = _DsMain.Tables[SPromoExSpType];


            // Red tags mark a posted or cancelled bill, and blue marks one that is not.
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

            // dgRepeat shows the same overlap table that btnRepeat_Click passes to the overlap
            // dialog.
            dgRepeat.DataSource = _DsMain.Tables["SPromoExOverlap"];
        }
        #endregion

        /// <summary>
        /// 表格设置
        /// </summary>
        private void GridSetting()
        {


            // Captions and hidden columns are set only when a table is bound; the key and
            // IsFirstSale columns stay hidden.
            if (dgPromo.DataSource != null)
            {
                gvPromo.Columns["SPromoID"].Visible = false;
                gvPromo.Columns["VipGrade"].Caption = "会员等级";
                gvPromo.Columns["IsFirstSale"].Visible = false;
                gvPromo.Columns["Integral"].Caption = "积分";

            }
	    // Sorting is turned off so rows keep the order of the underlying table.
	    gvPromo.OptionsCustomization.AllowSort = false;
            DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit edit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();

            edit.ShowFooter = false;
            edit.ShowHeader = false;
            DataTable dtVipGrade = VipGrade.SelectAll();
            // An expression column builds the display text, and ISNULL turns a missing name into
            // an empty string, so grade A1 with no name shows as "A1 : ".
            dtVipGrade.Columns.Add("DisplayCol", typeof(string), "VipGrade+' : '+ISNULL(VipGradeName,'')");
            // Walks backwards so RemoveAt does not shift columns that have not been visited yet;
            // only VipGrade, VipGradeName and DisplayCol survive.
            for (int i = dtVipGrade.Columns.Count - 1; i >= 0; i--)
            {
                if (dtVipGrade.Columns[i].ColumnName != "VipGrade" && dtVipGrade.Columns[i].ColumnName != "VipGradeName" && dtVipGrade.Columns[i].ColumnName != "DisplayCol")
                {
                    dtVipGrade.Columns.RemoveAt(i);
                }
            }
            edit.DataSource = dtVipGrade;
            edit.DisplayMember = "DisplayCol";
            edit.ValueMember = "VipGrade";
            edit.NullText = "";
            // PopulateColumns creates the dropdown columns from the table; the code and name
            // columns are then hidden so only DisplayCol shows, while VipGrade is the stored
            // value.
            edit.PopulateColumns();
            edit.Columns["VipGrade"].Visible = false;
            edit.Columns["VipGradeName"].Visible = false;
            // Typing is disabled, so a grade can only be picked from the list.
            edit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            gvPromo.Columns["VipGrade"].ColumnEdit = edit;


            if (dgRepeat.DataSource != null)
            {

                // The overlap grid hides its key and type-code columns and gives the rest Chinese
                // captions.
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


        #region 单据基本操作事件
        /// <summary>
        /// 单据删除操作:删除单据相关表的信息
        /// </summary>
        private void ButtonDeleteMethod()
        {
            // Deletes by _BillID for the current user; the caller clears the form afterwards.
            Torvoza.Fgs.Agent.SPromoEx.DeleteByID(_BillID, MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("删除成功", "提示信息");
        }
        /// <summary>
        /// 单据审核操作:对单据的相应参数进行修改
        /// </summary>
        private void ButtonPostMethod()
        {
            // Posts by _BillID; ButtonsClick reloads the bill afterwards to refresh _IsPosted.
            Torvoza.Fgs.Agent.SPromoEx.Post(_BillID, MainConsole.globalDorvitec.UserID);
            Common.Utility.ShowMessage("审核成功", "提示信息");
        }
        /// <summary>
        /// 单据复制操作
        /// </summary>
        private void ButtonCopyMethod()
        {
            // Copy needs a loaded bill number.
            if (_BillID == string.Empty)
            {
                Common.Utility.ShowMessage("请选择需要复制的单据!", "提示");
                return;
            }
            // Refuses a bill whose recorded operator is another user; an empty operator passes.
            if ((_DsMain != null) &&
                (_DsMain.Tables[0].Rows.Count > 0) && (GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != MainConsole.globalDorvitec.UserID) && (GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != ""))
            {
                Common.Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
                return;
            }
            if (XtraMessageBox.Show("确认复制当前单据吗?", "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Saves the current _DsMain with isEdit false, the same flag a new bill gets. The
                // returned number is the one offered to open.
                string billID = Torvoza.Fgs.Agent.SPromoEx.Save(_DsMain, false, promoMainInfo1.SPromoID, MainConsole.globalDorvitec.UserID);
                if (XtraMessageBox.Show(string.Format("生成单据[{0}],是否定位该单？", billID), "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Opening the copy makes it the current bill, so later actions apply to it.
                    _BillID = billID;
                    DisplayData(billID);
                    //显示相应的工具栏按钮
                    ((ShopButtonTools)this[ToolsPosition.Buttons]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.Buttons]).SetButtons("NormalState");
                }
            }
        }
        /// <summary>
        /// 单据取消操作
        /// </summary>
        private void ButtonCancelMethod()
        {
            // After the server cancel, a success message is shown and an operation-log entry is
            // written with this bill number.
            Torvoza.Fgs.Agent.SPromoEx.Cancel(_BillID, MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("取消成功", "提示信息");
            //添加日志记录
            Torvoza.Eip.BusinessCommon.RecordOperateLogData(0, "RentaNor.dll", "购物赠送积分", "取消", _BillID, "");
        }

        #endregion


        #region gvPromo事件


        private void gvPromo_KeyDown(object sender, KeyEventArgs e)
        {
            // Down on the last row, or in an empty grid, appends a row, but only while the grid is
            // editable.
            if (e.KeyCode == Keys.Down)
            {
                if (gvPromo.OptionsBehavior.Editable)
                {
                    if (gvPromo.FocusedRowHandle == gvPromo.RowCount - 1 || gvPromo.RowCount == 0)
                    {
                        // PostEditor commits the cell being edited before the new row takes focus.
                        gvPromo.PostEditor();
                        gvPromo.AddNewRow();
                    }

                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete does nothing on an empty or read-only grid; otherwise it asks, defaulting
                // to No, and removes the focused row.
                if (gvPromo.RowCount == 0)
                {
                    return;
                }
                if (gvPromo.OptionsBehavior.Editable == false)
                {
                    return;
                }
                if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    gvPromo.DeleteRow(gvPromo.FocusedRowHandle);
                }
            }

        }

        private void gvPromo_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {

        }

        private void gvPromo_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
        }
        #endregion

        #region 扣点方式货品头
        /// <summary>
        /// 扣点方式货品头
        /// </summary>
        /// <returns></returns>
        private DataTable SetShopData()
        {
            // Builds a two-column table of payment id and name, with one row per payment the web
            // service returns.
            Generic.WsDorvitecGeneric.RetailPayment[] ListPayMent = wsDorvitecGeneric.GetRetailPaymentList();
            DataTable dtShop = new DataTable();
            DataColumn dcShop = new DataColumn("PaymentId");
            dtShop.Columns.Add(dcShop);
            dcShop = new DataColumn("PaymentName");
            dtShop.Columns.Add(dcShop);

            foreach (Dorvitec.Generic.WsDorvitecGeneric.RetailPayment PayMent in ListPayMent)
            {
                DataRow dr = dtShop.NewRow();
                dtShop.Rows.Add(dr);
                dr["PaymentId"] = PayMent.PaymentId;
                dr["PaymentName"] = PayMent.PaymentName;
            }
            return dtShop;
        }
        #endregion


        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rbBirthRangeDay_CheckedChanged(object sender, EventArgs e)
        {
            // When the radio itself is disabled, the day box is left as it is; otherwise the box
            // is enabled only while the birthday-range choice is checked.
            if (rbBirthRangeDay.Enabled == false)
            {
                return;
            }
            if (rbBirthRangeDay.Checked)
            {
                txtBirthRangeDay.Enabled = true;
            }
            else
            {
                txtBirthRangeDay.Enabled = false;
            }

        }

        private void btnRepeat_Click(object sender, EventArgs e)
        {
            // The dialog gets the bill number and the same overlap table object that dgRepeat
            // displays.
            FormGetOverlap frmGet = new FormGetOverlap(promoMainInfo1.SPromoID, _DsMain.Tables["SPromoExOverlap"]);
            frmGet.ShowDialog();

        }

        private void dgRepeat_Click(object sender, EventArgs e)
        {

        }

        private void tabControlDorvitec1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // Only the promotion-method tab is guarded; cancelling the change keeps the current
            // tab selected.
            if (e.Page.Equals(tabPromo))
            {
                if (HaveCustomerRight == false)
                {
                    Common.Utility.ShowMessage("店铺权限不足，不允许查看!", "提示");
                    e.Cancel = true;
                }
            }
        }

        private void tabControlDorvitec1_MouseDown(object sender, MouseEventArgs e)
        {
            // A left press starts a resize drag and records its starting height.
            if (e.Button == MouseButtons.Left)
            {
                IsRestSize = true;
                y = e.Y;
            }
        }

        private void tabControlDorvitec1_MouseMove(object sender, MouseEventArgs e)
        //鼠标在窗体上移动时便触发
        {
            if (e.Button == MouseButtons.Left)
            {
                if (IsRestSize)
                {
                    // Dragging up by d pixels grows the control by d and moves its top up by d, so
                    // the bottom edge stays in place. The step is allowed only while the new
                    // height stays above 25 and the new top stays below 50. For example, at top
                    // 340 and height 180, dragging from 10 to 0 gives height 190 and top 330.
                    if (25 < tabControlDorvitec1.Height + y - e.Y && tabControlDorvitec1.Location.Y + e.Y - y > 50)//此处为鼠标移动后窗体最小尺寸的限制
                    {
                        tabControlDorvitec1.Height += y - e.Y;
                        tabControlDorvitec1.Location.Offset(0, e.Y - y);//改变窗体大小的同时移动窗体 
                        // X is forced to 0, matching the designer position.
                        tabControlDorvitec1.Location = new Point(0, tabControlDorvitec1.Location.Y + e.Y - y);
                    }
                    // The anchor stays at the press point, because the control moves with the cursor
                    // and the cursor stays at that point relative to the control.
                }
            }
        }

        private void tabControlDorvitec1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the left button ends the drag, so later moves no longer resize.
                IsRestSize = false;
            }
        }

        #region, 自动生成代码, 请勿修改
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only when called from Dispose, not from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 购物赠送积分
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCustomer = new Dorvitec.Windows.LabelDorvitec();
            this.txtIsPostedTag = new Dorvitec.Windows.TextBoxDorvitec();
            this.promoMainInfo1 = new RentaNor.PromoMainInfo();
            this.gbxOptions = new Dorvitec.Windows.GroupBoxDorvitec();
            this.chkOverlayAll = new DevExpress.XtraEditors.CheckEdit();
            this.chkNotOverlayCalculate = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtBuyCount = new DevExpress.XtraEditors.TextEdit();
            this.txtBuyTimes = new DevExpress.XtraEditors.TextEdit();
            this.txtBirthRangeDay = new DevExpress.XtraEditors.TextEdit();
            this.rbBirthRangeDay = new System.Windows.Forms.RadioButton();
            this.rbBirthday = new System.Windows.Forms.RadioButton();
            this.rbBirthMonth = new System.Windows.Forms.RadioButton();
            this.tabControlDorvitec1 = new Dorvitec.Windows.TabControlDorvitec();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.promoCustomerCondition1 = new RentaNor.PromoCustomerCondition();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.promoGoodsCondition1 = new RentaNor.PromoGoodsCondition();
            this.tabPromo = new DevExpress.XtraTab.XtraTabPage();
            this.dgPromo = new Dorvitec.Windows.DataGridViewDorvitec();
            this.gvPromo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.dgRepeat = new DevExpress.XtraGrid.GridControl();
            this.gvRepeat = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnRepeat = new DevExpress.XtraEditors.SimpleButton();
            this.txtIsCancelTag = new Dorvitec.Windows.TextBoxDorvitec();
            this.showDataControl1 = new RentaNor.ShowDataControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsPostedTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).BeginInit();
            this.gbxOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverlayAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotOverlayCalculate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBuyCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBuyTimes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBirthRangeDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDorvitec1)).BeginInit();
            this.tabControlDorvitec1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.tabPromo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPromo)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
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
            this.lblCustomer.Size = new System.Drawing.Size(610, 20);
            this.lblCustomer.TabIndex = 5;
            this.lblCustomer.Text = "23 - 购物赠送积分";
            this.lblCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIsPostedTag
            // 
            this.txtIsPostedTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIsPostedTag.EditValue = "未审核";
            this.txtIsPostedTag.Enabled = false;
            this.txtIsPostedTag.Location = new System.Drawing.Point(523, 1);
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
            this.txtIsPostedTag.Size = new System.Drawing.Size(63, 22);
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
            this.promoMainInfo1.Size = new System.Drawing.Size(609, 230);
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
            this.gbxOptions.Controls.Add(this.chkOverlayAll);
            this.gbxOptions.Controls.Add(this.chkNotOverlayCalculate);
            this.gbxOptions.Controls.Add(this.labelControl3);
            this.gbxOptions.Controls.Add(this.labelControl2);
            this.gbxOptions.Controls.Add(this.labelControl1);
            this.gbxOptions.Controls.Add(this.txtBuyCount);
            this.gbxOptions.Controls.Add(this.txtBuyTimes);
            this.gbxOptions.Controls.Add(this.txtBirthRangeDay);
            this.gbxOptions.Controls.Add(this.rbBirthRangeDay);
            this.gbxOptions.Controls.Add(this.rbBirthday);
            this.gbxOptions.Controls.Add(this.rbBirthMonth);
            this.gbxOptions.Location = new System.Drawing.Point(4, 258);
            this.gbxOptions.Name = "gbxOptions";
            this.gbxOptions.Size = new System.Drawing.Size(600, 79);
            this.gbxOptions.TabIndex = 74;
            this.gbxOptions.Text = "促销选项";
            this.gbxOptions.Visible = false;
            // 
            // chkOverlayAll
            // 
            this.chkOverlayAll.Location = new System.Drawing.Point(93, 53);
            this.chkOverlayAll.Name = "chkOverlayAll";
            this.chkOverlayAll.Properties.Caption = "叠加全部";
            this.chkOverlayAll.Size = new System.Drawing.Size(75, 19);
            this.chkOverlayAll.TabIndex = 83;
            // 
            // chkNotOverlayCalculate
            // 
            this.chkNotOverlayCalculate.Location = new System.Drawing.Point(3, 52);
            this.chkNotOverlayCalculate.Name = "chkNotOverlayCalculate";
            this.chkNotOverlayCalculate.Properties.Caption = "不叠加计算";
            this.chkNotOverlayCalculate.Size = new System.Drawing.Size(88, 19);
            this.chkNotOverlayCalculate.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(485, 31);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "购买数量";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(348, 31);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "购买次数";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(312, 31);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(12, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "天";
            // 
            // txtBuyCount
            // 
            this.txtBuyCount.Location = new System.Drawing.Point(539, 28);
            this.txtBuyCount.Name = "txtBuyCount";
            this.txtBuyCount.Properties.Mask.EditMask = "\\d*";
            this.txtBuyCount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtBuyCount.Properties.Mask.ShowPlaceHolders = false;
            this.txtBuyCount.Size = new System.Drawing.Size(56, 20);
            this.txtBuyCount.TabIndex = 1;
            // 
            // txtBuyTimes
            // 
            this.txtBuyTimes.Location = new System.Drawing.Point(402, 28);
            this.txtBuyTimes.Name = "txtBuyTimes";
            this.txtBuyTimes.Properties.Mask.EditMask = "\\d*";
            this.txtBuyTimes.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtBuyTimes.Properties.Mask.ShowPlaceHolders = false;
            this.txtBuyTimes.Size = new System.Drawing.Size(56, 20);
            this.txtBuyTimes.TabIndex = 1;
            // 
            // txtBirthRangeDay
            // 
            this.txtBirthRangeDay.Location = new System.Drawing.Point(265, 28);
            this.txtBirthRangeDay.Name = "txtBirthRangeDay";
            this.txtBirthRangeDay.Properties.Mask.EditMask = "\\d*";
            this.txtBirthRangeDay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtBirthRangeDay.Properties.Mask.ShowPlaceHolders = false;
            this.txtBirthRangeDay.Size = new System.Drawing.Size(40, 20);
            this.txtBirthRangeDay.TabIndex = 1;
            // 
            // rbBirthRangeDay
            // 
            this.rbBirthRangeDay.AutoSize = true;
            this.rbBirthRangeDay.Location = new System.Drawing.Point(188, 30);
            this.rbBirthRangeDay.Name = "rbBirthRangeDay";
            this.rbBirthRangeDay.Size = new System.Drawing.Size(73, 18);
            this.rbBirthRangeDay.TabIndex = 0;
            this.rbBirthRangeDay.TabStop = true;
            this.rbBirthRangeDay.Text = "生日前后";
            this.rbBirthRangeDay.UseVisualStyleBackColor = true;
            this.rbBirthRangeDay.CheckedChanged += new System.EventHandler(this.rbBirthRangeDay_CheckedChanged);
            // 
            // rbBirthday
            // 
            this.rbBirthday.AutoSize = true;
            this.rbBirthday.Location = new System.Drawing.Point(95, 30);
            this.rbBirthday.Name = "rbBirthday";
            this.rbBirthday.Size = new System.Drawing.Size(73, 18);
            this.rbBirthday.TabIndex = 0;
            this.rbBirthday.TabStop = true;
            this.rbBirthday.Text = "生日当日";
            this.rbBirthday.UseVisualStyleBackColor = true;
            this.rbBirthday.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // rbBirthMonth
            // 
            this.rbBirthMonth.AutoSize = true;
            this.rbBirthMonth.Location = new System.Drawing.Point(5, 30);
            this.rbBirthMonth.Name = "rbBirthMonth";
            this.rbBirthMonth.Size = new System.Drawing.Size(73, 18);
            this.rbBirthMonth.TabIndex = 0;
            this.rbBirthMonth.TabStop = true;
            this.rbBirthMonth.Text = "生日当月";
            this.rbBirthMonth.UseVisualStyleBackColor = true;
            // 
            // tabControlDorvitec1
            // 
            this.tabControlDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlDorvitec1.Location = new System.Drawing.Point(0, 340);
            this.tabControlDorvitec1.Margin = new System.Windows.Forms.Padding(1);
            this.tabControlDorvitec1.Name = "tabControlDorvitec1";
            this.tabControlDorvitec1.SelectedTabPage = this.xtraTabPage1;
            this.tabControlDorvitec1.Size = new System.Drawing.Size(606, 180);
            this.tabControlDorvitec1.TabIndex = 75;
            this.tabControlDorvitec1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.tabPromo,
            this.xtraTabPage3});
            this.tabControlDorvitec1.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabControlDorvitec1_SelectedPageChanging);
            this.tabControlDorvitec1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControlDorvitec1_MouseDown);
            this.tabControlDorvitec1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabControlDorvitec1_MouseMove);
            this.tabControlDorvitec1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabControlDorvitec1_MouseUp);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.promoCustomerCondition1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(600, 151);
            this.xtraTabPage1.Text = "&1.促销店铺";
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
            this.promoCustomerCondition1.Size = new System.Drawing.Size(600, 151);
            this.promoCustomerCondition1.TabIndex = 0;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.promoGoodsCondition1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(600, 190);
            this.xtraTabPage2.Text = "&2.促销货品条件";
            // 
            // promoGoodsCondition1
            // 
            this.promoGoodsCondition1.DataSource = null;
            this.promoGoodsCondition1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.promoGoodsCondition1.GroupType = 1;
            this.promoGoodsCondition1.GroupVisible = true;
            this.promoGoodsCondition1.Language = "A";
            this.promoGoodsCondition1.Location = new System.Drawing.Point(0, 0);
            this.promoGoodsCondition1.Name = "promoGoodsCondition1";
            this.promoGoodsCondition1.ReturnID = 0;
            this.promoGoodsCondition1.ReturnMessage = "没有数据";
            this.promoGoodsCondition1.Size = new System.Drawing.Size(600, 190);
            this.promoGoodsCondition1.TabIndex = 0;
            // 
            // tabPromo
            // 
            this.tabPromo.Controls.Add(this.dgPromo);
            this.tabPromo.Name = "tabPromo";
            this.tabPromo.Size = new System.Drawing.Size(600, 190);
            this.tabPromo.Text = "&3.促销方式";
            // 
            // dgPromo
            // 
            this.dgPromo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPromo.Location = new System.Drawing.Point(0, 0);
            this.dgPromo.MainView = this.gvPromo;
            this.dgPromo.Name = "dgPromo";
            this.dgPromo.Size = new System.Drawing.Size(600, 190);
            this.dgPromo.TabIndex = 13;
            this.dgPromo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPromo});
            // 
            // gvPromo
            // 
            this.gvPromo.GridControl = this.dgPromo;
            this.gvPromo.IndicatorWidth = 40;
            this.gvPromo.Name = "gvPromo";
            this.gvPromo.OptionsBehavior.Editable = false;
            this.gvPromo.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvPromo.OptionsView.ShowGroupPanel = false;
            this.gvPromo.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gvPromo_InitNewRow);
            this.gvPromo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvPromo_KeyDown);
            this.gvPromo.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gvPromo_ValidatingEditor);
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.dgRepeat);
            this.xtraTabPage3.Controls.Add(this.btnRepeat);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.PageVisible = false;
            this.xtraTabPage3.Size = new System.Drawing.Size(600, 190);
            this.xtraTabPage3.Text = "&4.叠加";
            // 
            // dgRepeat
            // 
            this.dgRepeat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgRepeat.Location = new System.Drawing.Point(3, 32);
            this.dgRepeat.MainView = this.gvRepeat;
            this.dgRepeat.Name = "dgRepeat";
            this.dgRepeat.Size = new System.Drawing.Size(594, 155);
            this.dgRepeat.TabIndex = 1;
            this.dgRepeat.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRepeat});
            this.dgRepeat.Click += new System.EventHandler(this.dgRepeat_Click);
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
            this.btnRepeat.TabIndex = 0;
            this.btnRepeat.Text = "叠加";
            this.btnRepeat.Click += new System.EventHandler(this.btnRepeat_Click);
            // 
            // txtIsCancelTag
            // 
            this.txtIsCancelTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIsCancelTag.EditValue = "未取消";
            this.txtIsCancelTag.Enabled = false;
            this.txtIsCancelTag.Location = new System.Drawing.Point(454, 1);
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
            this.txtIsCancelTag.Size = new System.Drawing.Size(63, 22);
            this.txtIsCancelTag.TabIndex = 76;
            // 
            // showDataControl1
            // 
            this.showDataControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.showDataControl1.Language = "A";
            this.showDataControl1.Location = new System.Drawing.Point(0, 527);
            this.showDataControl1.Name = "showDataControl1";
            this.showDataControl1.ReturnID = 0;
            this.showDataControl1.ReturnMessage = "没有数据";
            this.showDataControl1.Size = new System.Drawing.Size(606, 38);
            this.showDataControl1.TabIndex = 78;
            // 
            // FormPromotions23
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
            this.Name = "FormPromotions23";
            this.Size = new System.Drawing.Size(610, 568);
            this.Load += new System.EventHandler(this.FormPromotions8_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtIsPostedTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).EndInit();
            this.gbxOptions.ResumeLayout(false);
            this.gbxOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverlayAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotOverlayCalculate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBuyCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBuyTimes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBirthRangeDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDorvitec1)).EndInit();
            this.tabControlDorvitec1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.tabPromo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPromo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPromo)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRepeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRepeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsCancelTag.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion, 自动生成代码, 请勿修改
        #endregion
    }

}
