/*
 * Edits one promotion bill of subtype 17, where a purchase that reaches a set amount opens a VIP
 * card of a chosen grade. The host console drives the form through ButtonsClick, where each
 * command sets _BillState, calls the SPromoEx service and then reloads the bill through
 * DisplayData. DisplayData fills _DsMain with named tables and binds those same tables to the
 * header control, the customer condition control and both grids, so edits made on screen land
 * directly in _DsMain. Saving runs CheckSaveData, then SetBillData copies the header fields back
 * into _DsMain before it is sent. HaveCustomerRight is recomputed for each loaded bill and gates
 * delete, post, cancel and the promotion tab.
 */
namespace RentaNor
{
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTab;
    using DevExpress.XtraTab.ViewInfo;
    using Dorvitec.Common;
    using Dorvitec.Generic;
    using Dorvitec.Pos;
    using Dorvitec.Windows;
    using Dorvitec.Windows.Generic;
    using Torvoza.Fgs.Agent;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using WsDorvitecModule = Dorvitec.Generic.WsDorvitecModule;

    /// <summary>
    /// Work area hosted by a FormConsoleBase; both constructors leave it read-only until the Add or
    /// Modify command enables editing.
    /// </summary>
    public class FormPromotions17 : AreaWorkBase
    {
        
#region 字段
        /// <summary>
        /// Module key; the same text is passed as a literal to the find tool and the button tool in
        /// LoadThisWorkToFrame, so a change here has to be made there as well.
        /// </summary>
        private const string ModuleID = "SpromoOpenVipAfterBuy";
        /// <summary>
        /// Number of the bill on screen; it is set by Display, Add, Save, Copy and the handleBill
        /// constructor, and Copy refuses to run while it is empty.
        /// </summary>
        private string _BillID = "";
        public static AreaWorkBase MyAreaWorkBase = null;
        private Dorvitec.Generic.WsDorvitecGeneric.Customer[] _Customers;
        private LookupGridTools _FindTools;
        private WebServiceDorvitecGeneric wsDorvitecGeneric = new WebServiceDorvitecGeneric();
        /// <summary>
        /// Mirrors the Posted column of the loaded header row and is pushed to the button tool so
        /// the toolbar matches the bill's state.
        /// </summary>
        private bool _IsPosted = false;
        /// <summary>
        /// Mirrors the Cancel column of the loaded header row, handled the same way as _IsPosted.
        /// </summary>
        private bool _IsCancel = false;
        /// <summary>
        /// Subtype code; SetBillData and the search dialog use the same value as a literal.
        /// </summary>
        private const string SPromoTypeID = "17";
        /// <summary>
        /// All tables of the current bill, replaced on every DisplayData call; the grids and the
        /// condition controls are bound to its tables, not to copies of them.
        /// </summary>
        private DataSet _DsMain;
        private DataSet _MasterData = new DataSet();
        /// <summary>
        /// False when the user lacks rights for the loaded bill's customers; it is reset to true on
        /// Add because a new bill has no customers yet.
        /// </summary>
        private bool HaveCustomerRight = true;
        private IContainer components = null;
        private LabelDorvitec lblCustomer;
        private TextBoxDorvitec txtIsPostedTag;
        private PromoMainInfo promoMainInfo1;
        private TabControlDorvitec tabControlDorvitec1;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage tabPromo;
        private PromoCustomerCondition promoCustomerCondition1;
        private DataGridViewDorvitec dgPromo;
        private GridView gvPromo;
        private TextBoxDorvitec txtIsCancelTag;
        private LabelControl labelControl1;
        private ComboBoxEdit cboxPrictType;
        /// <summary>
        /// Bill number to open when the form loads; an empty string means open no bill.
        /// </summary>
        private string _handleBill = "";
        private XtraTabPage xtraTabPage2;
        private GridControl dgRepeat;
        private GridView gvRepeat;
        private SimpleButton btnRepeat;
        /// <summary>
        /// Pointer Y inside the tab control at the moment the left button went down, used as the
        /// drag anchor.
        /// </summary>
        private int y;
        /// <summary>
        /// True only between a left press and its release on the tab control.
        /// </summary>
        private bool IsRestSize = false;
        private ShowDataControl showDataControl1;
        #endregion

        #region 构造
        /// <summary>
        /// InitializeComponent must run first because the later calls touch controls, and
        /// MainConsole must be set before LoadThisWorkToFrame, which reads its globalDorvitec.
        /// </summary>
        public FormPromotions17(FormConsoleBase parentForm)
        {
            this.InitializeComponent();
            base.MainConsole = parentForm;
            this.LoadThisWorkToFrame();
            this.SetControlStatus(false);
        }
        /// <summary>
        /// Same as the other constructor, but it stores a bill number that FormPromotions8_Load
        /// then displays.
        /// </summary>
        public FormPromotions17(FormConsoleBase parentForm, string handleBill)
        {
            this._handleBill = handleBill;
            this.InitializeComponent();
            base.MainConsole = parentForm;
            this.LoadThisWorkToFrame();
            this.SetControlStatus(false);
        }
        #endregion

        #region 载入
        /// <summary>
        /// Registers the find tool and the button tool with the base work area and then shows them
        /// through LoadWorkTools; any exception is shown in a message box and not rethrown.
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            WaitDialogForm form = null;
            try
            {
                base.Language = base.MainConsole.globalDorvitec.LanguageID;
                base.ClearWorkTools();
                this._FindTools = new LookupGridTools(this, "SpromoOpenVipAfterBuy");
                this._FindTools.WorkType = ShopWorkType.LeftOpenVipCardBeforeBuyFlag;
                base[ToolsPosition.BillFind] = this._FindTools;
                // Moving focus in the find list opens the promotion search dialog, which refills
                // the list itself.
                this._FindTools.FocusedRowChanged += new EventHandler<ObjectEventArgs>(this.LookupGridTools_FocusedRowChanged);
                base[ToolsPosition.DataProcess] = new Dorvitec.Pos.ShopButtonTools(this, "SpromoOpenVipAfterBuy");
                Dorvitec.Pos.ShopButtonTools tools = (Dorvitec.Pos.ShopButtonTools)base[ToolsPosition.DataProcess];
                tools.ShowExportButton = false;
                tools.ShowImportButton = false;
                tools.ShowPrintButton = false;
                tools.ShowBarcodeButton = false;
                // The cancel button appears only for users who hold the SpromoExUndoAction module
                // right.
                tools.ShowCancelButton = GlobalDorvitec.GlobalDorvitecObject.RightListObject.IsHaveModuleRight("SpromoExUndoAction");
                tools.ShowCopyButton = true;
                base.LoadWorkTools();
            }
            catch (Exception exception)
            {
                Dorvitec.Common.ExceptionManager.ShowMessage(exception.Message, base.Text, exception.ToString());
            }
            finally
            {
                if (form != null)
                {
                    form.Close();
                }
                form = null;
            }
        }
        /// <summary>
        /// Opens the search dialog for subtype 17 and, on OK, replaces the find list with the
        /// matching bills, copying each field and formatting the three dates as yyyy-MM-dd; a
        /// DBNull date in any result row makes Convert.ToDateTime throw.
        /// </summary>
        private void LookupGridTools_FocusedRowChanged(object sender, ObjectEventArgs e)
        {
            FindPromo _promo = new FindPromo(base.MainConsole.globalDorvitec);
            _promo.Type = "17";
            if (_promo.ShowDialog() == DialogResult.OK)
            {
                DataTable peomoExs = SPromoEx.Find(_promo.FilterTable);
                DataTable tableSource = this._FindTools.DataSource;
                // Old rows are removed so the list holds only the current search result.
                tableSource.Rows.Clear();
                foreach (DataRow dRow in peomoExs.Rows)
                {
                    DataRow row = tableSource.NewRow();
                    row["Bill"] = dRow["SPromoID"];
                    row["Posted"] = dRow["Posted"];
                    row["Date"] = Convert.ToDateTime(dRow["SPromo_Date"]).ToString("yyyy-MM-dd");
                    row["Remark"] = dRow["Remark"];
                    row["Description"] = dRow["Description"];
                    row["SPromoTypeName"] = dRow["SPromoTypeName"];
                    row["Cancel"] = dRow["Cancel"];
                    row["TakeEffectDate"] = Convert.ToDateTime(dRow["TakeEffectDate"]).ToString("yyyy-MM-dd");
                    row["LapseDate"] = Convert.ToDateTime(dRow["LapseDate"]).ToString("yyyy-MM-dd");
                    tableSource.Rows.Add(row);
                }
                this._FindTools.DataSource = tableSource;
            }
        }
        /// <summary>
        /// DisplayData("") runs first so that _DsMain and the grids get the empty table schemas,
        /// which GridSetting needs because it looks up grid columns by name.
        /// </summary>
        private void FormPromotions8_Load(object sender, EventArgs e)
        {
            this.DisplayData("");
            this.GridSetting();
            this.ClearUI();
            this.SetControlStatus(false);
            if (this._handleBill != "")
            {
                this._BillID = this._handleBill;
                // DisplayData refreshes _IsPosted, so the toolbar is updated only after the bill
                // has been loaded.
                this.DisplayData(this._handleBill);
                ((Dorvitec.Pos.ShopButtonTools)base[ToolsPosition.DataProcess]).IsPosted = this._IsPosted;
                ((Dorvitec.Pos.ShopButtonTools)base[ToolsPosition.DataProcess]).SetButtons("NormalState");
            }
        }
        #endregion

        #region 数据清空,控件设置
        /// <summary>
        /// Resets the header, customer and operator controls and clears the form's state flags and
        /// tags; only the overlap and subtype 17 tables of _DsMain are emptied here, in place, so
        /// their grids stay bound to the same tables.
        /// </summary>
        private void ClearUI()
        {
            this.promoMainInfo1.Reset();
            this.promoCustomerCondition1.Reset();
            this.showDataControl1.Reset();
            if (this._DsMain != null)
            {
                this._DsMain.Tables["SPromoExOverlap"].Rows.Clear();
                this._DsMain.Tables["SPromoExSpType17"].Rows.Clear();
            }
            this._IsPosted = false;
            this._IsCancel = false;
            // Index 0 is the first price type item in the combo.
            cboxPrictType.SelectedIndex = 0;
            this.txtIsPostedTag.Text = "未审核";
            this.txtIsPostedTag.ForeColor = Color.Blue;
            this.txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;
            this.txtIsCancelTag.Text = "未取消";
            this.txtIsCancelTag.ForeColor = Color.Blue;
            this.txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;
        }
        /// <summary>
        /// True enables editing, and the find tool gets the opposite value so the user cannot
        /// switch bills mid-edit; btnRepeat follows _BillState alone and is enabled only in Modify,
        /// so Add and every read-only state leave it disabled.
        /// </summary>
        private void SetControlStatus(bool enabled)
        {
            this.promoMainInfo1.Enabled = enabled;
            this.promoCustomerCondition1.SetControlStatus(enabled);
            this.gvPromo.OptionsBehavior.Editable = enabled;
            cboxPrictType.Enabled = enabled;
            if (this._BillState == WsDorvitecModule.ObjectState.Modify)
            {
                this.btnRepeat.Enabled = true;
            }
            else
            {
                this.btnRepeat.Enabled = false;
            }
            this._FindTools.Enabled = !enabled;
        }
        #endregion

        #region 动态按钮处理方法（获取傻剧,保存数据,打印）
        /// <summary>
        /// 动态按钮处理方法
        /// </summary>
        /// <param name="button">被点击按钮 </param>
        /// <param name="e">按钮事件 </param>
        /// <returns>返回是否成功 </returns>
        public override bool ButtonsClick(ButtonDorvitec button, EventArgs e)
        {
            bool flag = true;
            // The base handler runs first for every button, before the cases below.
            base.ButtonsClick(button, e);
            switch (button.ButtonName)
            {
                case "Display":
                    base._BillState = WsDorvitecModule.ObjectState.ReadOnly;

                    // Display expects ObjectEventArgs carrying the bill number as a string; any
                    // other args type throws here.
                    this._BillID = (string)((ObjectEventArgs)e).ObjectDorvitec;
                    this.DisplayData(this._BillID);
                    ((Dorvitec.Pos.ShopButtonTools)base[ToolsPosition.DataProcess]).IsPosted = this._IsPosted;
                    ((Dorvitec.Pos.ShopButtonTools)base[ToolsPosition.DataProcess]).IsCancel = this._IsCancel;
                    ((Dorvitec.Pos.ShopButtonTools)base[ToolsPosition.DataProcess]).SetButtons("NormalState");
                    this.SetControlStatus(false);
                    break;
                case "Add":
                    base._BillState = WsDorvitecModule.ObjectState.Add;
                    ((Dorvitec.Pos.ShopButtonTools)base[ToolsPosition.DataProcess]).IsReset = false;
                    this.SetControlStatus(true);
                    this.ClearUI();
                    // ClearUI runs before the new number is assigned, so the number survives the
                    // reset; the new number comes from GetNewBillNo with prefix S on
                    // SPromoEx.SPromoID.
                    this._BillID = Torvoza.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "");
                    this.promoMainInfo1.SPromoID = this._BillID;
                    this.promoMainInfo1.SPromoExTypeID = Dorvitec.Common.Utility.GetSPromoExTypeByID("17");
                    // Adds and commits one starter row, which gvPromo_InitNewRow fills with
                    // default values.
                    this.gvPromo.AddNewRow();
                    this.gvPromo.UpdateCurrentRow();
                    this.HaveCustomerRight = true;
                    break;
                case "Modify":
                    base._BillState = WsDorvitecModule.ObjectState.Modify;
                    this.SetControlStatus(true);
                    ((Dorvitec.Pos.ShopButtonTools)base[ToolsPosition.DataProcess]).IsReset = false;
                    break;
                case "Delete":
                    if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!this.HaveCustomerRight)
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                        }
                        else
                        {
                            ((Dorvitec.Pos.ShopButtonTools)base[ToolsPosition.DataProcess]).IsReset = true;
                            ((BillOperateEventArgs)e).BillID = this._BillID;
                            this.ButtonDeleteMethod();
                            // After deletion the form is emptied, but _BillID still holds the
                            // deleted number.
                            this.ClearUI();
                        }
                        break;
                    }
                    flag = false;
                    break;
                case "Post":
                    if (XtraMessageBox.Show("请确认是否审核", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (this.HaveCustomerRight)
                        {
                            this.ButtonPostMethod();
                            this.txtIsPostedTag.Text = "审核";
                            this.txtIsPostedTag.ForeColor = Color.Red;
                            this.txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;
                            // Reloading sets _IsPosted from the stored bill, and the toolbar is
                            // updated from that value, not from the tag set just above.
                            this.DisplayData(this._BillID);
                            ((Dorvitec.Pos.ShopButtonTools)base[ToolsPosition.DataProcess]).IsPosted = this._IsPosted;
                            ((Dorvitec.Pos.ShopButtonTools)base[ToolsPosition.DataProcess]).SetButtons("NormalState");
                        }
                        else
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                        }
                        break;
                    }
                    flag = false;
                    break;
                case "Save":
                    // A failed check or a refused right check returns false and leaves the form in
                    // edit mode.
                    flag = this.ButtionSaveMethod();
                    if (flag)
                    {
                        XtraMessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // The state is set to ReadOnly before SetControlStatus so that btnRepeat
                        // is disabled.
                        base._BillState = WsDorvitecModule.ObjectState.ReadOnly;
                        this.SetControlStatus(false);
                        ((Dorvitec.Pos.ShopButtonTools)base[ToolsPosition.DataProcess]).IsPosted = this._IsPosted;
                        ((Dorvitec.Pos.ShopButtonTools)base[ToolsPosition.DataProcess]).SetButtons("NormalState");
                    }
                    break;
                case "Reset":
                    if (XtraMessageBox.Show("请确认是否撤消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        base._BillState = WsDorvitecModule.ObjectState.ReadOnly;
                        ((Dorvitec.Pos.ShopButtonTools)base[ToolsPosition.DataProcess]).IsReset = true;
                        // Discards the unsaved edits by reloading the bill under the header's bill
                        // number; if the service returns no header row, DisplayData clears the
                        // form.
                        this.DisplayData(this.promoMainInfo1.SPromoID);
                        this.SetControlStatus(false);
                    }
                    else
                    {
                        flag = false;
                    }
                    break;
                case "Print":
                    break;
                case "Cancel":
                    if (XtraMessageBox.Show("请确认是否取消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (this.HaveCustomerRight)
                        {
                            // The service cancels the bill and the reload then picks up the new
                            // Cancel flag for the toolbar.
                            this.ButtonCancelMethod();
                            this.DisplayData(this._BillID);
                            ((Dorvitec.Pos.ShopButtonTools)base[ToolsPosition.DataProcess]).IsPosted = this._IsPosted;
                            ((Dorvitec.Pos.ShopButtonTools)base[ToolsPosition.DataProcess]).IsCancel = this._IsCancel;
                            ((Dorvitec.Pos.ShopButtonTools)base[ToolsPosition.DataProcess]).SetButtons("NormalState");
                            this.txtIsCancelTag.Text = "取消";
                            this.txtIsCancelTag.ForeColor = Color.Red;
                            this.txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
                        }
                        else
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                        }
                        break;
                    }
                    flag = false;
                    break;
                case "Close":
                    // Closes the hosting console, not only this work area.
                    base.MainConsole.Close();
                    break;
                case "Copy":
                    this.ButtonCopyMethod();
                    break;
            }
            return flag;
        }
        /// <summary>
        /// Validates, writes the header into _DsMain, checks the user's rights for the chosen
        /// customers and then saves; it returns true only when the service call completes.
        /// </summary>
        private bool ButtionSaveMethod()
        {
            if (!this.CheckSaveData())
            {
                return false;
            }
            //判断当前用户店铺权限
            this.SetBillData(this._DsMain);
            // A copy is needed because a DataTable can belong to only one DataSet, and adding the
            // original to a second set would throw.
            DataTable dt_Customer = this._DsMain.Tables["SPromoExCustomer"].Copy();
            DataSet _ds_customer = new DataSet();
            _ds_customer.Tables.Add(dt_Customer);
            if (!SPromoEx.CheckCustomerRight(this.MainConsole.globalDorvitec.UserID, _ds_customer))
            {
                Dorvitec.Common.Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
                return false;
            }

            //促销小类17，不需要付款方式信息
            DataSet _DsTemp = this._DsMain.Copy();
            if (_DsTemp.Tables.Contains("SPromoExSpType17"))
            {
                if (_DsTemp.Tables["SPromoExSpType17"].Columns.Contains("PaymentName"))
                {
                    _DsTemp.Tables["SPromoExSpType17"].Columns.Remove("PaymentName");
                }
            }

            // True asks the service to update an existing bill (Modify state); false inserts a new
            // one.
            bool flag = false;
            if (base._BillState == WsDorvitecModule.ObjectState.Modify)
            {
                flag = true;
            }
            // The bill number the service returns is stored and reloaded, so the form shows
            // exactly what was written.
            this._BillID = SPromoEx.Save(_DsTemp, flag, this.promoMainInfo1.SPromoID, base.MainConsole.globalDorvitec.UserID);
            this.promoMainInfo1.SPromoID = this._BillID;
            this.DisplayData(this._BillID);
            return true;
        }
        #endregion

        #region 数据检查,设置
        /// <summary>
        /// 数据检查,设置
        /// </summary>
        /// <returns>返回true/false </returns>
        private bool CheckSaveData()
        {
            // Date type 2 requires at least one year, month and day row; other date types skip
            // these three checks.
            if (this.promoMainInfo1.SpDateType == 2)
            {
                if (!Dorvitec.Generic.GenericObject.IsHasRow(this.promoMainInfo1.YearDataSource))
                {
                    Dorvitec.Common.Utility.ShowMessage("请选择促销年份", "数据检查");
                    return false;
                }
                if (!Dorvitec.Generic.GenericObject.IsHasRow(this.promoMainInfo1.MonthDataSource))
                {
                    Dorvitec.Common.Utility.ShowMessage("请选择促销月份", "数据检查");
                    return false;
                }
                if (!Dorvitec.Generic.GenericObject.IsHasRow(this.promoMainInfo1.DayDataSource))
                {
                    Dorvitec.Common.Utility.ShowMessage("请选择促销日期", "数据检查");
                    return false;
                }
            }
            if (this.promoMainInfo1.TakeEffectDate > this.promoMainInfo1.LapseDate)
            {
                Dorvitec.Common.Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }
            // The discount must lie in (0, 1]: for example 0.8 and 1 pass, while 0 and 1.2 fail.
            if (this.promoMainInfo1.BalanceDiscount > 1M || this.promoMainInfo1.BalanceDiscount <= 0)
            {
                Dorvitec.Common.Utility.ShowMessage("商场额计算折扣要大于0并且不能大于1", "数据检查");
                return false;
            }
            if (this.promoMainInfo1.Priority == "")
            {
                Dorvitec.Common.Utility.ShowMessage("优先级必须设置", "数据检查");
                return false;
            }

            if (!checkPromoMathod())
            {
                Dorvitec.Common.Utility.ShowMessage("VIP等级，买满金额", "数据检查");
                tabControlDorvitec1.SelectedTabPage = this.tabPromo;
                return false;
            }

            // With no customer rows, non-agent mode lets the user confirm saving for all shops
            // with an empty customer table; agent mode always refuses.
            if (!this.checkCustomer())
            {
                if (!GlobalDorvitec.IsAgentMode)
                {
                    if (Dorvitec.Common.Utility.ShowMessage("没有选择促销店铺，是否按所有店铺进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        // Tab 0 holds the customer condition control.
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
           
            return true;
        }
        /// <summary>
        /// 检查促销小类17的参数
        /// </summary>
        /// <returns></returns>
        private bool checkPromoMathod()
        {
            DataTable d_Dt = (DataTable)this.dgPromo.DataSource;

            if (!Dorvitec.Generic.GenericObject.IsHasRow(d_Dt))
            {
                return false;
            }
            string vipGrade ="";
            decimal ConditionAmount=0;
            foreach (DataRow r in d_Dt.Rows)
            {
                // Reading fields of a Deleted row throws, so those rows are skipped.
                if (r.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                vipGrade = GenericObject.ConvertToString(r["VipGrade"]);
                ConditionAmount = GenericObject.ConvertToDecimal(r["ConditionAmount"]);
                if (vipGrade == "" || ConditionAmount == 0)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 检查有没有选择客户条件
        /// </summary>
        /// <returns></returns>
        private bool checkCustomer()
        {
            DataTable dataTable = this._DsMain.Tables["SPromoExCustomer"];
            if (!Dorvitec.Generic.GenericObject.IsHasRow(dataTable))
            {
                return false;
            }
            return true;
        }
        private bool checkGoodsCondition()
        {
            DataTable dataTable = this._DsMain.Tables["SPromoExGoodsCondition"];
            if (!Dorvitec.Generic.GenericObject.IsHasRow(dataTable))
            {
                return false;
            }
            return true;
        }
        private bool checkGoodsContent()
        {
            DataTable dataTable = this._DsMain.Tables["SPromoExGoodsContent"];
            if (!Dorvitec.Generic.GenericObject.IsHasRow(dataTable))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Rebuilds the single SPromoEx header row from the header control and the SPromoExProp
        /// option rows from the combo and the date type, so every earlier row in those two tables
        /// is dropped. The header takes its number from the header control while the option rows
        /// use _BillID; the two match after Add, Display and Save.
        /// </summary>
        private void SetBillData(DataSet ds)
        {
            ds.Tables["SPromoEx"].Rows.Clear();
            DataRow row = ds.Tables["SPromoEx"].NewRow();
            
            ds.Tables["SPromoEx"].Rows.Add(row);
            row["SPromoID"] = this.promoMainInfo1.SPromoID;
            row["Description"] = this.promoMainInfo1.Description;
            row["Manual_ID"] = this.promoMainInfo1.Manual_ID;
            row["Remark"] = this.promoMainInfo1.Remark;
            row["SPromo_Date"] = this.promoMainInfo1.SPromo_Date;
            row["TakeEffectDate"] = this.promoMainInfo1.TakeEffectDate;
            row["LapseDate"] = this.promoMainInfo1.LapseDate;
            row["BalanceDiscount"] = this.promoMainInfo1.BalanceDiscount;
            // The subtype is fixed at 17, whatever the loaded row held.
            row["SPromoTypeID"] = "17";
            row["Priority"] = this.promoMainInfo1.Priority;
            row["Exclusive"] = this.promoMainInfo1.Exclusive;
            row["ChannelID"] = GlobalDorvitec.ChannelID;
            ds.Tables["SPromoExProp"].Rows.Clear();
            DataRow row2 = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(row2);
            row2["SPromoID"] = this._BillID;
            row2["Name"] = "PriceType";
            // PriceType is stored as the combo index, 0 or 1, matching the item order set in
            // InitializeComponent.
            row2["Value"] = this.cboxPrictType.SelectedIndex;
            // Parallel arrays of option values and names; to store another option, append its
            // value and its name at the same index.
            int[] numArray = new int[] { this.promoMainInfo1.SpDateType };
            string[] strArray = new string[] { "SpDateType" };
            for (int i = 0; i < numArray.Length; i++)
            {
                DataRow row3 = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(row3);
                row3["SPromoID"] = this._BillID;
                row3["Name"] = strArray[i];
                row3["Value"] = numArray[i];
            }
        }
        #endregion

        #region 显示数据
        /// <summary>
        /// Loads all tables for the id, returns to the first tab, recomputes the customer right and
        /// fills the header from table 0, or clears the form when that table is empty. Bindings and
        /// options are set in both cases, so an empty id still binds the empty schemas used at
        /// Load. PriceType and SpDateType are read by name from SPromoExProp.
        /// </summary>
        private void DisplayData(string id)
        {
            this._DsMain = SPromoEx.SelectByID(id);
            if (this.tabControlDorvitec1.SelectedTabPageIndex != 0)
            {
                // Moving to tab 0 goes through SelectedPageChanging, which blocks only tabPromo,
                // so this switch always succeeds.
                this.tabControlDorvitec1.SelectedTabPageIndex = 0;
            }
            this.HaveCustomerRight = SPromoEx.CheckCustomerRight(base.MainConsole.globalDorvitec.UserID, id);
            if (this._DsMain.Tables[0].Rows.Count > 0)
            {
                DataRow drMain = this._DsMain.Tables[0].Rows[0];
                string SPromoTypeID = Dorvitec.Generic.GenericObject.ConvertToString(drMain["SPromoTypeID"]);
                this.promoMainInfo1.SPromoExTypeID = Dorvitec.Common.Utility.GetSPromoExTypeByID(SPromoTypeID);
                this.promoMainInfo1.SPromoID = Dorvitec.Generic.GenericObject.ConvertToString(drMain["SPromoID"]);
                this.promoMainInfo1.Description = Dorvitec.Generic.GenericObject.ConvertToString(drMain["Description"]);
                this.promoMainInfo1.Manual_ID = Dorvitec.Generic.GenericObject.ConvertToString(drMain["Manual_ID"]);
                this.promoMainInfo1.Remark = Dorvitec.Generic.GenericObject.ConvertToString(drMain["Remark"]);
                this.promoMainInfo1.SPromo_Date = Convert.ToDateTime(drMain["SPromo_Date"]);
                this.promoMainInfo1.TakeEffectDate = Convert.ToDateTime(drMain["TakeEffectDate"]);
                this.promoMainInfo1.LapseDate = Convert.ToDateTime(drMain["LapseDate"]);
                this.promoMainInfo1.Exclusive = Dorvitec.Generic.GenericObject.ConvertToBoolean(drMain["Exclusive"]);
                this.promoMainInfo1.Priority = Dorvitec.Generic.GenericObject.ConvertToString(drMain["Priority"]);
                this.promoMainInfo1.BalanceDiscount = Dorvitec.Generic.GenericObject.ConvertToDecimal(drMain["BalanceDiscount"]);
                this._IsPosted = Dorvitec.Generic.GenericObject.ConvertToBoolean(drMain["Posted"]);
                this._IsCancel = Dorvitec.Generic.GenericObject.ConvertToBoolean(drMain["Cancel"]);
                Utility.ShowOperator(this.showDataControl1, drMain);
            }
            else
            {
                this.ClearUI();
            }
            // This replaces the type text set from the header row above with the console's
            // caption.
            this.promoMainInfo1.SPromoExTypeID = base.MainConsole.Text;
            this.promoMainInfo1.YearDataSource = this._DsMain.Tables["SPromoExYear"];
            this.promoMainInfo1.MonthDataSource = this._DsMain.Tables["SPromoExMonth"];
            this.promoMainInfo1.DayDataSource = this._DsMain.Tables["SPromoExDay"];
            this.promoMainInfo1.WeekDataSource = this._DsMain.Tables["SPromoExWeek"];
            this.promoMainInfo1.TimeDataSource = this._DsMain.Tables["SPromoExTime"];
            this.promoMainInfo1.SpDateType = Dorvitec.Generic.GenericObject.ConvertToInt(Utility.GetPromoOption(this._DsMain.Tables["SPromoExProp"], "SpDateType"));
            this.cboxPrictType.SelectedIndex = Dorvitec.Generic.GenericObject.ConvertToInt(Utility.GetPromoOption(this._DsMain.Tables["SPromoExProp"], "PriceType"));
            this.promoCustomerCondition1.DataSource = this._DsMain.Tables["SPromoExCustomer"];
            this.dgPromo.DataSource = this._DsMain.Tables["SPromoExSpType17"];
            if (this._IsPosted)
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
            if (this._IsCancel)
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

            // The handler ignores its arguments, so null is passed; the call sets the discount
            // choices to match the focused row's EffectState.
            if (this._DsMain.Tables["SPromoExSpType17"].Rows.Count > 0)
            {
                this.gvPromo_FocusedRowChanged(null,null);
            }
        }
        /// <summary>
        /// 买满金额开VIP卡的促销条件
        /// </summary>
        private void GridSetting()
        {
            if (this.dgPromo.DataSource != null)
            {
                this.gvPromo.Columns["SPromoID"].Visible = false;
                this.gvPromo.Columns["VipGrade"].Caption = "VIP卡等级";
                this.gvPromo.Columns["ConditionAmount"].Caption = "买满金额";
                this.gvPromo.Columns["Surcharge"].Caption = "开卡费";
                this.gvPromo.Columns["IsIntegral"].Caption = "是否积分";
                this.gvPromo.Columns["IsTakeEffect"].Caption = "是否生效";
                this.gvPromo.Columns["EffectState"].Caption = "生效状态";
                this.gvPromo.Columns["WhetherTheDiscount"].Caption = "是否打折";
            }
            this.gvPromo.OptionsCustomization.AllowSort = false;


            RepositoryItemLookUpEdit rule_VipGrade = new RepositoryItemLookUpEdit();
            rule_VipGrade.ShowFooter = false;
            rule_VipGrade.ShowHeader = false;
            DataTable vipGrade = VipGrade.SelectAll();
            // The computed column joins grade and name, with ISNULL turning a missing name into an
            // empty string; for example, grade G1 with no name displays as "G1 : ".
            vipGrade.Columns.Add("DisplayCol", typeof(string), "VipGrade+' : '+ISNULL(VipGradeName,'')");
            // Removes the other columns, walking backwards so that RemoveAt does not shift the
            // indexes still to be visited.
            for (int i = vipGrade.Columns.Count - 1; i >= 0; i--)
            {
                if (vipGrade.Columns[i].ColumnName != "VipGrade" && vipGrade.Columns[i].ColumnName != "VipGradeName"
                    && vipGrade.Columns[i].ColumnName != "DisplayCol")
                {
                    vipGrade.Columns.RemoveAt(i);
                }
            }
            rule_VipGrade.DataSource = vipGrade;
            rule_VipGrade.DisplayMember = "DisplayCol";
            rule_VipGrade.ValueMember = "VipGrade";
            rule_VipGrade.NullText = "";
            rule_VipGrade.PopulateColumns();
            // Only DisplayCol stays visible in the dropdown, while the stored value is still
            // VipGrade.
            rule_VipGrade.Columns["VipGrade"].Visible = false;
            rule_VipGrade.Columns["VipGradeName"].Visible = false;
            // Typing is disabled, so a grade can only be picked from the list.
            rule_VipGrade.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.gvPromo.Columns["VipGrade"].ColumnEdit = rule_VipGrade;



            // EffectState codes 1 to 3; code 2 is the one that opens the discount choices 1 to 3
            // in gvPromo_FocusedRowChanged and gvPromo_CellValueChanged.
            DataTable vipGradeState = new DataTable();
            vipGradeState.Columns.Add("EffectState", typeof(int));
            vipGradeState.Columns.Add("TypeName", typeof(string));
            vipGradeState.Rows.Add(1, "开卡时不生效");
            vipGradeState.Rows.Add(2, "即时生效");
            vipGradeState.Rows.Add(3, "开卡后返回界面");
           
            RepositoryItemLookUpEdit ricb = new RepositoryItemLookUpEdit();
            ricb.ShowFooter = false;
            ricb.ShowHeader = false;
            ricb.DataSource = vipGradeState;
            ricb.DisplayMember = "TypeName";
            ricb.ValueMember = "EffectState";
            ricb.NullText = "";
            ricb.PopulateColumns();
            ricb.Columns["EffectState"].Visible = false;
            this.gvPromo.Columns["EffectState"].ColumnEdit = ricb;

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

            // Type 3 falls into the default case, which offers all four discount codes so that any
            // stored value can be displayed.
            this.BindWhetherTheDiscount(3);
        }

        private void ricb_SelectedValueChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region 按钮事件处理方法
        /// <summary>
        /// 删除单据
        /// </summary>
        private void ButtonDeleteMethod()
        {
            // Deletes the stored bill under the current user's id; the form is cleared afterwards
            // by the caller.
            SPromoEx.DeleteByID(this._BillID, base.MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("删除成功", "提示信息");
        }
        /// <summary>
        /// 审核促销单
        /// </summary>
        private void ButtonPostMethod()
        {
            // Posts the stored bill; ButtonsClick reloads it afterwards to pick up the Posted
            // flag.
            SPromoEx.Post(this._BillID, base.MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("审核成功", "提示信息");
        }
        /// <summary>
        /// 复制
        /// </summary>
        private void ButtonCopyMethod()
        {
            // Refuses when no bill is loaded, or when the loaded bill has an operator who is not
            // the current user; an empty operator is allowed. After confirmation it saves the
            // loaded _DsMain as a new bill (flag false), shows the new number and, if asked,
            // displays the copy.
            if (this._BillID == string.Empty)
            {
                Dorvitec.Common.Utility.ShowMessage("请选择需要复制的单据!", "提示");
            }
            else if (((this._DsMain != null) && (this._DsMain.Tables[0].Rows.Count > 0)) && ((Dorvitec.Generic.GenericObject.ConvertToString(this._DsMain.Tables[0].Rows[0]["Operator"]) != base.MainConsole.globalDorvitec.UserID) && (Dorvitec.Generic.GenericObject.ConvertToString(this._DsMain.Tables[0].Rows[0]["Operator"]) != "")))
            {
                Dorvitec.Common.Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
            }
            else if (XtraMessageBox.Show("确认复制当前单据吗?", "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                string str = SPromoEx.Save(this._DsMain, false, this.promoMainInfo1.SPromoID, base.MainConsole.globalDorvitec.UserID);
                if (XtraMessageBox.Show(string.Format("生成单据[{0}],是否定位该单？", str), "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this._BillID = str;
                    this.DisplayData(str);
                    ((Dorvitec.Pos.ShopButtonTools)base[ToolsPosition.DataProcess]).IsPosted = this._IsPosted;
                    ((Dorvitec.Pos.ShopButtonTools)base[ToolsPosition.DataProcess]).SetButtons("NormalState");
                }
            }
        }
        /// <summary>
        /// 取消
        /// </summary>
        private void ButtonCancelMethod()
        {
            SPromoEx.Cancel(this._BillID, base.MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("取消成功", "提示信息");
            // The cancel is written to the operation log only after the service call returns.
            Torvoza.Eip.BusinessCommon.RecordOperateLogData(0, "RentaNor.dll", "买满金额开VIP卡", "取消", this._BillID, "");
        }
        #endregion

        #region KeyDown
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            // Leaves console keys unhandled so they reach their normal targets.
            e.Handled = false;
        }

        #endregion

        /// <summary>
        /// Down on the last row, or in an empty grid, adds a row when the grid is editable, first
        /// posting the active editor's value; Delete removes the focused row after confirmation.
        /// </summary>
        private void gvPromo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (this.gvPromo.OptionsBehavior.Editable && ((this.gvPromo.FocusedRowHandle == (this.gvPromo.RowCount - 1)) || (this.gvPromo.RowCount == 0)))
                {
                    this.gvPromo.PostEditor();
                    this.gvPromo.AddNewRow();
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                if (this.gvPromo.RowCount == 0)
                {
                    return;
                }
                if (!this.gvPromo.OptionsBehavior.Editable)
                {
                    return;
                }
                if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    this.gvPromo.DeleteRow(this.gvPromo.FocusedRowHandle);
                }
            }
        }

        /// <summary>
        /// Defaults for every new promotion row: no card fee, points and effect on, and EffectState
        /// 1.
        /// </summary>
        private void gvPromo_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            this.gvPromo.SetRowCellValue(e.RowHandle, "Surcharge", 0);
            this.gvPromo.SetRowCellValue(e.RowHandle, "IsIntegral", true);
            this.gvPromo.SetRowCellValue(e.RowHandle, "IsTakeEffect", true);
            this.gvPromo.SetRowCellValue(e.RowHandle, "EffectState", 1);
        }

        /// <summary>
        /// Rejects a ConditionAmount that another row already uses; other columns pass, and input
        /// already marked invalid is left as it is.
        /// </summary>
        private void gvPromo_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (!e.Valid)
            {
                return;
            }
            string value = Convert.ToString(e.Value);
            bool flag = this.IsExist(value, this.gvPromo.FocusedColumn.FieldName);
            if (flag)
            {
                e.Valid = false;
                e.ErrorText = "买满金额不能重复,请检查！";
            }
            else if (this.gvPromo.FocusedColumn.FieldName == "VipGrade")
            {

            }
        }
        /// <summary>
        /// Returns true only for ConditionAmount when another row holds the same value. It works on
        /// a copy of the table, drops the focused row and searches the rest: amounts 500 and 800
        /// with the second edited to 500 leave 500 in the copy, so the result is true.
        /// </summary>
        private bool IsExist(string value, string fieldName)
        {
            if (fieldName != "ConditionAmount")
            {
                return false;
            }
            if (value.Trim() == "")
            {
                return false;
            }
            DataTable tableSource = (this.dgPromo.DataSource as DataTable).Copy();
            if (tableSource != null && tableSource.Rows.Count > 0)
            {
                DataRow row = tableSource.Rows[this.gvPromo.GetDataSourceRowIndex(this.gvPromo.FocusedRowHandle)];
                row[fieldName] = value;
                // The value is placed unquoted into the filter, so a value of 500 gives
                // ConditionAmount=500.
                string filterExpression = string.Format("ConditionAmount={0}", value);
                tableSource.Rows.Remove(row);
                // Commits the copy so that only current rows remain for Select.
                tableSource.AcceptChanges();
                if (tableSource.Select(filterExpression).Length > 0)
                {
                    return true;
                }
            }
            return false;
        }
        private void btnRepeat_Click(object sender, EventArgs e)
        {
            // Passes the same overlap table that dgRepeat shows.
            FormGetOverlap _getOverlap = new FormGetOverlap(this.promoMainInfo1.SPromoID, this._DsMain.Tables["SPromoExOverlap"]);
            _getOverlap.ShowDialog();
        }

        /// <summary>
        /// EffectState 2 offers discount choices 1 to 3, and any other state offers only 4; when
        /// the focused row has no EffectState value, the editor is left unchanged.
        /// </summary>
        private void gvPromo_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (this.gvPromo.GetFocusedRowCellValue("EffectState") != null)
            {
                if (this.gvPromo.GetFocusedRowCellValue("EffectState").ToString() == "2")
                {
                    this.BindWhetherTheDiscount(1);
                }
                else
                {
                    this.BindWhetherTheDiscount(0);
                }
            }
        }
        /// <summary>
        /// When EffectState changes, WhetherTheDiscount is reset to a value from the new choice
        /// list (1 for state 2, otherwise 4) and the editor is rebound to match.
        /// </summary>
        private void gvPromo_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (this.gvPromo.FocusedColumn.FieldName == "EffectState")
            {
                bool flag = false;
                if (this.gvPromo.GetFocusedRowCellValue("EffectState").ToString() == "2")
                {
                    flag = true;
                    DataRow dr = gvPromo.GetDataRow(e.RowHandle);
                    dr["WhetherTheDiscount"] = 1;
                    this.BindWhetherTheDiscount(1);
                }
                else
                {
                    DataRow dr = gvPromo.GetDataRow(e.RowHandle);
                    dr["WhetherTheDiscount"] = 4;
                    this.BindWhetherTheDiscount(0);
                }
            }
        }
        /// <summary>
        /// Builds a new lookup editor for the whole WhetherTheDiscount column: type 0 gives only
        /// code 4, type 1 gives codes 1 to 3, and any other value gives all four. Every row shares
        /// the choices of the last call.
        /// </summary>
        private void BindWhetherTheDiscount(int type)
        {
            DataTable TheDiscountTable = new DataTable();
            TheDiscountTable.Columns.Add("WhetherTheDiscount", typeof(int));
            TheDiscountTable.Columns.Add("TypeName", typeof(string));
            switch (type)
            {
                case 0:
                    TheDiscountTable.Rows.Add(4, "无");
                    break;
                case 1:
                    TheDiscountTable.Rows.Add(1, "本单重新取VIP折扣");
                    TheDiscountTable.Rows.Add(2, "本单不取VIP折扣");
                    TheDiscountTable.Rows.Add(3, "本单取折上折");
                    break;
                default:
                    TheDiscountTable.Rows.Add(1, "本单重新取VIP折扣");
                    TheDiscountTable.Rows.Add(2, "本单不取VIP折扣");
                    TheDiscountTable.Rows.Add(3, "本单取折上折");
                    TheDiscountTable.Rows.Add(4, "无");
                    break;
            }
           
            RepositoryItemLookUpEdit ritem = new RepositoryItemLookUpEdit();
            ritem.ShowFooter = false;
            ritem.ShowHeader = false;
            ritem.DataSource = TheDiscountTable;
            ritem.DisplayMember = "TypeName";
            ritem.ValueMember = "WhetherTheDiscount";
            ritem.NullText = "";
            ritem.PopulateColumns();
            ritem.Columns["WhetherTheDiscount"].Visible = false;
            this.gvPromo.Columns["WhetherTheDiscount"].ColumnEdit = ritem;
        }


        /// <summary>
        /// Blocks opening the promotion tab when the user lacks rights for the bill's customers.
        /// </summary>
        private void tabControlDorvitec1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (e.Page.Equals(this.tabPromo))
            {
                if (!this.HaveCustomerRight)
                {
                    Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许查看!", "提示");
                    e.Cancel = true;
                }
            }
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        /// <summary>
        /// Dragging the tab strip with the left button resizes the tab area vertically. y stores
        /// the pointer position at the press.
        /// </summary>
        private void tabControlDorvitec1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IsRestSize = true;
                y = e.Y;
            }
        }

        /// <summary>
        /// Grows the tab control as the pointer moves up and moves its top by the same amount,
        /// pinning X at 0; the height must stay above 25 and the top above 50. For example, with y
        /// = 5 and e.Y = -5, the height grows by 10 and the top moves up by 10.
        /// </summary>
        private void tabControlDorvitec1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && IsRestSize)
            {
                if (25 < this.tabControlDorvitec1.Height + y - e.Y &&
                    this.tabControlDorvitec1.Location.Y + e.Y - y > 50)
                {
                    this.tabControlDorvitec1.Height = this.tabControlDorvitec1.Height + (y - e.Y);
                    this.tabControlDorvitec1.Location.Offset(0, (e.Y - y));
                    this.tabControlDorvitec1.Location = new Point(0, this.tabControlDorvitec1.Location.Y + (e.Y - y));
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

        #region InitializeComponent
        /// <summary>
        /// Creates and lays out the controls and wires every event handler used above, including
        /// Load, the grid events and the tab drag; each BeginInit and SuspendLayout is paired with
        /// an EndInit or ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCustomer = new LabelDorvitec();
            this.txtIsPostedTag = new TextBoxDorvitec();
            this.promoMainInfo1 = new PromoMainInfo();
            this.tabControlDorvitec1 = new TabControlDorvitec();
            this.xtraTabPage1 = new XtraTabPage();
            this.promoCustomerCondition1 = new PromoCustomerCondition();
            this.tabPromo = new XtraTabPage();
            this.cboxPrictType = new ComboBoxEdit();
            this.labelControl1 = new LabelControl();
            this.dgPromo = new DataGridViewDorvitec();
            this.gvPromo = new GridView();
            this.xtraTabPage2 = new XtraTabPage();
            this.dgRepeat = new GridControl();
            this.gvRepeat = new GridView();
            this.btnRepeat = new SimpleButton();
            this.txtIsCancelTag = new TextBoxDorvitec();
            this.showDataControl1 = new ShowDataControl();
            ((ISupportInitialize)this.txtIsPostedTag.Properties).BeginInit();
            ((ISupportInitialize)this.tabControlDorvitec1).BeginInit();
            this.tabControlDorvitec1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.tabPromo.SuspendLayout();
            ((ISupportInitialize)this.cboxPrictType.Properties).BeginInit();
            ((ISupportInitialize)this.dgPromo).BeginInit();
            ((ISupportInitialize)this.gvPromo).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((ISupportInitialize)this.dgRepeat).BeginInit();
            ((ISupportInitialize)this.gvRepeat).BeginInit();
            ((ISupportInitialize)this.txtIsCancelTag.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // lblCustomer
            // 
            this.lblCustomer.BackColor = Color.Transparent;
            this.lblCustomer.Dock = DockStyle.Top;
            this.lblCustomer.Font = new Font("宋体", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblCustomer.Location = new Point(0, 0);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new Size(610, 20);
            this.lblCustomer.TabIndex = 5;
            this.lblCustomer.Text = "17 - 买满金额开VIP卡";
            this.lblCustomer.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtIsPostedTag
            // 
            this.txtIsPostedTag.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtIsPostedTag.EditValue = "未审核";
            this.txtIsPostedTag.Enabled = false;
            this.txtIsPostedTag.Location = new Point(523, 1);
            this.txtIsPostedTag.Name = "txtIsPostedTag";
            this.txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;
            this.txtIsPostedTag.Properties.Appearance.Font = new Font("黑体", 12F);
            this.txtIsPostedTag.Properties.Appearance.ForeColor = Color.Blue;
            this.txtIsPostedTag.Properties.Appearance.Options.UseBorderColor = true;
            this.txtIsPostedTag.Properties.Appearance.Options.UseFont = true;
            this.txtIsPostedTag.Properties.Appearance.Options.UseForeColor = true;
            this.txtIsPostedTag.Properties.Appearance.Options.UseTextOptions = true;
            this.txtIsPostedTag.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.txtIsPostedTag.Properties.BorderStyle = BorderStyles.Simple;
            this.txtIsPostedTag.Size = new Size(63, 22);
            this.txtIsPostedTag.TabIndex = 72;
            // 
            // promoMainInfo1
            // 
            this.promoMainInfo1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.promoMainInfo1.BalanceDiscount = new decimal(new int[] { 1, 0, 0, 0 });
            this.promoMainInfo1.DayDataSource = null;
            this.promoMainInfo1.Description = "";
            this.promoMainInfo1.Exclusive = false;
            this.promoMainInfo1.Language = "A";
            this.promoMainInfo1.LapseDate = new DateTime(((long)(0)));
            this.promoMainInfo1.Location = new Point(0, 24);
            this.promoMainInfo1.Manual_ID = "";
            this.promoMainInfo1.MonthDataSource = null;
            this.promoMainInfo1.Name = "promoMainInfo1";
            this.promoMainInfo1.Priority = "";
            this.promoMainInfo1.Remark = "";
            this.promoMainInfo1.ReturnID = 0;
            this.promoMainInfo1.ReturnMessage = "没有数据";
            this.promoMainInfo1.Size = new Size(609, 230);
            this.promoMainInfo1.SpDateType = 1;
            this.promoMainInfo1.SPromo_Date = new DateTime(((long)(0)));
            this.promoMainInfo1.SPromoExTypeID = "";
            this.promoMainInfo1.SPromoID = "";
            this.promoMainInfo1.TabIndex = 73;
            this.promoMainInfo1.TakeEffectDate = new DateTime(((long)(0)));
            this.promoMainInfo1.TimeDataSource = null;
            this.promoMainInfo1.WeekDataSource = null;
            this.promoMainInfo1.YearDataSource = null;
            // 
            // tabControlDorvitec1
            // 
            this.tabControlDorvitec1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tabControlDorvitec1.Location = new Point(4, 258);
            this.tabControlDorvitec1.Margin = new Padding(1);
            this.tabControlDorvitec1.Name = "tabControlDorvitec1";
            this.tabControlDorvitec1.SelectedTabPage = this.xtraTabPage1;
            this.tabControlDorvitec1.Size = new Size(606, 225);
            this.tabControlDorvitec1.TabIndex = 75;
            this.tabControlDorvitec1.TabPages.AddRange(new XtraTabPage[] {
            this.xtraTabPage1,
            this.tabPromo,
            this.xtraTabPage2});
            this.tabControlDorvitec1.SelectedPageChanging += new TabPageChangingEventHandler(this.tabControlDorvitec1_SelectedPageChanging);
            this.tabControlDorvitec1.MouseDown += new MouseEventHandler(this.tabControlDorvitec1_MouseDown);
            this.tabControlDorvitec1.MouseMove += new MouseEventHandler(this.tabControlDorvitec1_MouseMove);
            this.tabControlDorvitec1.MouseUp += new MouseEventHandler(this.tabControlDorvitec1_MouseUp);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.promoCustomerCondition1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new Size(600, 196);
            this.xtraTabPage1.Text = "&1.促销渠道";
            // 
            // promoCustomerCondition1
            // 
            this.promoCustomerCondition1.DataSource = null;
            this.promoCustomerCondition1.Dock = DockStyle.Fill;
            this.promoCustomerCondition1.Language = "A";
            this.promoCustomerCondition1.Location = new Point(0, 0);
            this.promoCustomerCondition1.Name = "promoCustomerCondition1";
            this.promoCustomerCondition1.ReturnID = 0;
            this.promoCustomerCondition1.ReturnMessage = "没有数据";
            this.promoCustomerCondition1.Size = new Size(600, 196);
            this.promoCustomerCondition1.TabIndex = 0;
            // 
            // tabPromo
            // 
            this.tabPromo.Controls.Add(this.cboxPrictType);
            this.tabPromo.Controls.Add(this.labelControl1);
            this.tabPromo.Controls.Add(this.dgPromo);
            this.tabPromo.Name = "tabPromo";
            this.tabPromo.Size = new Size(600, 146);
            this.tabPromo.Text = "&4.促销方式";
            // 
            // cboxPrictType
            // 
            this.cboxPrictType.Location = new Point(82, 3);
            this.cboxPrictType.Name = "cboxPrictType";
            this.cboxPrictType.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cboxPrictType.Properties.Items.AddRange(new object[] {
            "0 - 生意额",
            "1 - 吊牌额"});
            this.cboxPrictType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cboxPrictType.Size = new Size(175, 20);
            this.cboxPrictType.TabIndex = 15;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(3, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(72, 14);
            this.labelControl1.TabIndex = 14;
            this.labelControl1.Text = "价格计算类型";
            // 
            // dgPromo
            // 
            this.dgPromo.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgPromo.Location = new Point(0, 26);
            this.dgPromo.MainView = this.gvPromo;
            this.dgPromo.Name = "dgPromo";
            this.dgPromo.Size = new Size(600, 120);
            this.dgPromo.TabIndex = 13;
            this.dgPromo.ViewCollection.AddRange(new BaseView[] {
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
            this.gvPromo.InitNewRow += new InitNewRowEventHandler(this.gvPromo_InitNewRow);
            this.gvPromo.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gvPromo_FocusedRowChanged);
            this.gvPromo.CellValueChanged += new CellValueChangedEventHandler(this.gvPromo_CellValueChanged);
            this.gvPromo.KeyDown += new KeyEventHandler(this.gvPromo_KeyDown);
            this.gvPromo.ValidatingEditor += new BaseContainerValidateEditorEventHandler(this.gvPromo_ValidatingEditor);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.dgRepeat);
            this.xtraTabPage2.Controls.Add(this.btnRepeat);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new Size(600, 146);
            this.xtraTabPage2.Text = "叠加";
            // 
            // dgRepeat
            // 
            this.dgRepeat.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgRepeat.Location = new Point(3, 32);
            this.dgRepeat.MainView = this.gvRepeat;
            this.dgRepeat.Name = "dgRepeat";
            this.dgRepeat.Size = new Size(594, 111);
            this.dgRepeat.TabIndex = 25;
            this.dgRepeat.ViewCollection.AddRange(new BaseView[] {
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
            this.btnRepeat.Location = new Point(3, 3);
            this.btnRepeat.Name = "btnRepeat";
            this.btnRepeat.Size = new Size(75, 23);
            this.btnRepeat.TabIndex = 24;
            this.btnRepeat.Text = "叠加";
            this.btnRepeat.Click += new EventHandler(this.btnRepeat_Click);
            // 
            // txtIsCancelTag
            // 
            this.txtIsCancelTag.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.txtIsCancelTag.EditValue = "未取消";
            this.txtIsCancelTag.Enabled = false;
            this.txtIsCancelTag.Location = new Point(454, 1);
            this.txtIsCancelTag.Name = "txtIsCancelTag";
            this.txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;
            this.txtIsCancelTag.Properties.Appearance.Font = new Font("黑体", 12F);
            this.txtIsCancelTag.Properties.Appearance.ForeColor = Color.Blue;
            this.txtIsCancelTag.Properties.Appearance.Options.UseBorderColor = true;
            this.txtIsCancelTag.Properties.Appearance.Options.UseFont = true;
            this.txtIsCancelTag.Properties.Appearance.Options.UseForeColor = true;
            this.txtIsCancelTag.Properties.Appearance.Options.UseTextOptions = true;
            this.txtIsCancelTag.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.txtIsCancelTag.Properties.BorderStyle = BorderStyles.Simple;
            this.txtIsCancelTag.Size = new Size(63, 22);
            this.txtIsCancelTag.TabIndex = 76;
            // 
            // showDataControl1
            // 
            this.showDataControl1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.showDataControl1.Language = "A";
            this.showDataControl1.Location = new Point(3, 486);
            this.showDataControl1.Name = "showDataControl1";
            this.showDataControl1.ReturnID = 0;
            this.showDataControl1.ReturnMessage = "没有数据";
            this.showDataControl1.Size = new Size(606, 38);
            this.showDataControl1.TabIndex = 78;
            // 
            // FormPromotions17
            // 
            this.Appearance.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Appearance.ForeColor = Color.Navy;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.Controls.Add(this.tabControlDorvitec1);
            this.Controls.Add(this.showDataControl1);
            this.Controls.Add(this.txtIsCancelTag);
            this.Controls.Add(this.promoMainInfo1);
            this.Controls.Add(this.txtIsPostedTag);
            this.Controls.Add(this.lblCustomer);
            this.Name = "FormPromotions17";
            this.Size = new Size(610, 530);
            this.Load += new EventHandler(this.FormPromotions8_Load);
            ((ISupportInitialize)this.txtIsPostedTag.Properties).EndInit();
            ((ISupportInitialize)this.tabControlDorvitec1).EndInit();
            this.tabControlDorvitec1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.tabPromo.ResumeLayout(false);
            this.tabPromo.PerformLayout();
            ((ISupportInitialize)this.cboxPrictType.Properties).EndInit();
            ((ISupportInitialize)this.dgPromo).EndInit();
            ((ISupportInitialize)this.gvPromo).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((ISupportInitialize)this.dgRepeat).EndInit();
            ((ISupportInitialize)this.gvRepeat).EndInit();
            ((ISupportInitialize)this.txtIsCancelTag.Properties).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
