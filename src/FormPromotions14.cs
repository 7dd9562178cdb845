/*
 * Edits and displays one promotion bill of type "14", which gives token coils to selected VIP
 * cards: a header from the main info control, shop and goods conditions, token coil options
 * (amount, category, payment, discount, points deducted, count per VIP) and a read-only list of
 * issued token coils and overlapped promotions. The constructors register the lookup panel and the
 * toolbar. The Load handler fetches an empty dataset so grids get their columns, then loads the
 * category and payment lists. Toolbar clicks in ButtonsClick move the form between normal, add and
 * edit states, and SetControlStatus locks or unlocks the editors to match. A save runs
 * CheckSaveData, then SetBillData copies the editors into the shared dataset _DsMain,
 * SPromoEx.Save stores it, and DisplayData reloads the bill and rebinds every grid and condition
 * control to the new tables.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Regent.Common;
using Regent.Generic;
using Regent.Generic.WsRegentGeneric;
using Regent.Pos;
using Regent.Windows;
using Torvoza.Eip.BusinessControl;
using Torvoza.Fgs.Agent;
using Torvoza.Vip.Agent;
using BusinessCommon = Torvoza.Eip.BusinessCommon;
using ObjectState = Regent.Generic.WsRegentModule.ObjectState;
using DataTable = System.Data.DataTable;
namespace RentaNor
{
    public partial class FormPromotions14 : AreaWorkBase
    {
        #region Field
        /// <summary>
        /// Passed to both the lookup panel and the button toolbar when they are created in
        /// LoadThisWorkToFrame.
        /// </summary>
        private const string ModuleID = "SpromoTokencoilChangeGoods";
        /// <summary>
        /// Written into every saved header row, used to limit the find dialog to this promotion
        /// type, and used to look up the type text for a new bill.
        /// </summary>
        private const string SPromoTypeID = "14";
        private Regent.Generic.WsRegentGeneric.Customer[] _Customers;
        private LookupGridTools _FindTools;
        /// <summary>
        /// Current bill number. Display, Add, Save and Copy set it. Delete, Post and Cancel send it
        /// to the server, and SetBillData stamps it on the option rows.
        /// </summary>
        private string _BillID = "";
        private WebServiceRegentGeneric wsRegentGeneric = new WebServiceRegentGeneric();
        /// <summary>
        /// Created on first use by the wsRegentModule property below.
        /// </summary>
        private WebServiceRegentModule _wsRegentModule = null;
        /// <summary>
        /// Gates Delete, Post and Cancel. DisplayData sets it from a server check for the loaded
        /// bill, and Add sets it to true because a new bill has no shops yet.
        /// </summary>
        private bool HaveCustomerRight = true;
        /// <summary>
        /// Both flags come from the loaded header row in DisplayData. They are pushed to the
        /// toolbar so it can enable the right buttons, and ClearUI sets them back to false.
        /// </summary>
        private bool _IsPosted = false;
        private bool _IsCancel = false;
        private DataSet _MasterData = new DataSet();
        /// <summary>
        /// Dataset returned by SPromoEx.SelectByID. The condition controls, the date lists and both
        /// grids bind to its tables, the check methods read it, SetBillData writes into it, and
        /// Save and Copy send it to the server. It is null until the first DisplayData call.
        /// </summary>
        private DataSet _DsMain = null;
        /// <summary>
        /// Bill number given to the second constructor. The Load handler opens this bill when the
        /// value is not empty.
        /// </summary>
        private string _handleBill = "";
        /// <summary>
        /// Payment list with PaymentId and PaymentName columns, built by SetShopData at the end of
        /// Load. The Add default and the payment picker both search it.
        /// </summary>
        private DataTable dtRetailPayment = null;
        /// <summary>
        /// y holds the cursor Y at the left-button press on the tab control. IsRestSize is true
        /// while that drag is active.
        /// </summary>
        private int y = 0;
        private bool IsRestSize = false;
        public static AreaWorkBase MyAreaWorkBase = null;
        #endregion

        #region Properties
        /// <summary>
        /// Creates the module service client on first access and returns the same instance after
        /// that.
        /// </summary>
        private WebServiceRegentModule wsRegentModule
        {
            get
            {
                if (this._wsRegentModule == null)
                {
                    this._wsRegentModule = new WebServiceRegentModule();
                }
                return this._wsRegentModule;
            }
        }
        #endregion

        /// <summary>
        /// Order matters here. MainConsole must be set before LoadThisWorkToFrame, which reads its
        /// language. SetControlStatus must run after LoadThisWorkToFrame, because it sets the
        /// Enabled state of the lookup panel that the method creates.
        /// </summary>
        public FormPromotions14(FormConsoleBase parentForm)
        {
            InitializeComponent();
            this.MainConsole = parentForm;
            LoadThisWorkToFrame();
            SetControlStatus(false);
        }

        public FormPromotions14(FormConsoleBase parentForm, string handleBill)
        {
            // Stored before the controls are built so that the Load handler can open this bill
            // once the form is shown.
            _handleBill = handleBill;
            InitializeComponent();
            this.MainConsole = parentForm;
            LoadThisWorkToFrame();
            SetControlStatus(false);
        }

        #region 加载
        /// <summary>
        /// Replaces the frame's tools with this module's lookup panel on the right and a button
        /// toolbar. Export, import, print, barcode, modify, post and copy buttons are hidden.
        /// Cancel is shown only to users with the "SpromoExUndoAction" module right. Any exception
        /// is shown in a message box and not rethrown, so the form still opens.
        /// </summary>
        private void LoadThisWorkToFrame()
        {

            try
            {
                this.Language = this.MainConsole.globalRegent.LanguageID;

                //显示该模块的工具条和动能按钮
                this.ClearWorkTools();
                _FindTools = new LookupGridTools(this, ModuleID);
                _FindTools.WorkType = ShopWorkType.TokenCoilEXOverLap;
                this[ToolsPosition.RIGHT_DATA] = _FindTools;
                // A focus change in the lookup panel opens the search dialog in
                // LookupGridTools_FocusedRowChanged, not a bill.
                _FindTools.FocusedRowChanged += LookupGridTools_FocusedRowChanged;

                this[ToolsPosition.BUTTON] = new ShopButtonTools(this, ModuleID);
                ShopButtonTools mytools = (ShopButtonTools)this[ToolsPosition.BUTTON];
                mytools.ShowExportButton = false;
                mytools.ShowImportButton = false;
                mytools.ShowPrintButton = false;
                mytools.ShowBarcodeButton = false;
                mytools.ShowCancelButton = GlobalRegent.GlobalRegentObject.RightListObject.IsHaveModuleRight("SpromoExUndoAction");
                mytools.ShowModifyButton = false;
                mytools.ShowPostButton = false;
                mytools.ShowCopyButton = false;
                this.LoadWorkTools();

            }
            catch (System.Exception ex)
            {
                ExceptionManager.ShowMessage(ex.Message, this.Text, ex.ToString());
            }
        }

        /// <summary>
        /// Asks for search filters in a FindPromo dialog limited to this promotion type. On OK it
        /// replaces the lookup panel rows with the matches, mapping SPromoID to "Bill" and writing
        /// the three dates as yyyy-MM-dd text. If the dialog is cancelled, the current list is left
        /// as it was.
        /// </summary>
        void LookupGridTools_FocusedRowChanged(object sender, ObjectEventArgs e)
        {
            FindPromo findPromo = new FindPromo(MainConsole.globalRegent);
            findPromo.Type = SPromoTypeID;
            if (findPromo.ShowDialog() == DialogResult.OK)
            {
                DataTable dtResult = SPromoEx.Find(findPromo.FilterTable);
                DataTable dtToolsData = _FindTools.DataSource;

                // The panel's own table is emptied and refilled, so it holds only the latest
                // search and no rows from an earlier one.
                dtToolsData.Rows.Clear();
                foreach (DataRow row in dtResult.Rows)
                {
                    DataRow _newRow = dtToolsData.NewRow();
                    _newRow["Bill"] = row["SPromoID"];
                    _newRow["Posted"] = row["Posted"];
                    _newRow["Date"] = Convert.ToDateTime(row["SPromo_Date"]).ToString("yyyy-MM-dd");
                    _newRow["Remark"] = row["Remark"];
                    _newRow["Description"] = row["Description"];

                    _newRow["SPromoTypeName"] = row["SPromoTypeName"];

                    _newRow["Cancel"] = row["Cancel"];
                    _newRow["TakeEffectDate"] = Convert.ToDateTime(row["TakeEffectDate"]).ToString("yyyy-MM-dd");
                    _newRow["LapseDate"] = Convert.ToDateTime(row["LapseDate"]).ToString("yyyy-MM-dd");
                    dtToolsData.Rows.Add(_newRow);
                }
                // The filled table is assigned back so the panel picks up the new rows.
                _FindTools.DataSource = dtToolsData;
            }
        }

        /// <summary>
        /// Runs once when the form is shown. DisplayData("") fetches a dataset with no header row
        /// so that the grids get their tables and columns. GridSetting then captions those columns
        /// and ClearUI resets the editors. A bill passed to the constructor is opened after that.
        /// The category combo and the payment table are filled last.
        /// </summary>
        private void FormPromotions8_Load(object sender, EventArgs e)
        {
            // Prepares the VIP multi-select editor with no dataset passed in. CheckSaveData and
            // SetBillData read its selection later.
            Torvoza.Eip.BusinessControlComm.InitVipMultiSelectControl(this.bmsVip, (DataSet)null, true, true);
            // GridSetting relies on dgPromo and dgRepeat having a DataSource, and ClearUI clears
            // three of this dataset's tables, so this call must come before both.
            DisplayData("");
            GridSetting();
            ClearUI();
            SetControlStatus(false);
            if (_handleBill != "")
            {
                _BillID = _handleBill;
                DisplayData(_handleBill);
                ((ShopButtonTools)this[ToolsPosition.BUTTON]).IsPosted = _IsPosted;
                ((ShopButtonTools)this[ToolsPosition.BUTTON]).SetButtons(ShopButtonTools.BillPageButtonNames.NormalState);
            }

            // Each BusinessType of the token coil category dictionary is trimmed and appended as a
            // combo item. Items are appended without clearing, so the list is built only by this
            // one call.
            DataSet dsResult = wsRegentGeneric.GetDictList( DictType.TokenCoilCategory);

            if (dsResult != null && dsResult.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dsResult.Tables[0].Rows)
                {
                    cbmTokenCoilType.Properties.Items.Add(dr["BusinessType"].ToString().Trim());
                }
            }

            SetShopData();
        }
        #endregion

        #region 方法
        /// <summary>
        /// Resets the child controls, empties the overlap, token coil list and type-14 tables of
        /// the current dataset, and restores the editor defaults: blank amount, category and
        /// payment, discount "1", points "0", count "1", no VIP selected and both check boxes off.
        /// It also sets both status tags back to blue "not posted" and "not cancelled".
        /// </summary>
        private void ClearUI()
        {
            promoMainInfo1.Reset();
            promoCustomerCondition1.Reset();
            promoGoodsCondition1.Reset();
            promoGoodsCondition2.Reset();
            showDataControl1.Reset();
            // _DsMain is null only when this runs before the first DisplayData.
            if (_DsMain != null)
            {
                _DsMain.Tables["SPromoExOverlap"].Rows.Clear();
                _DsMain.Tables["tokencoilList"].Rows.Clear();
                _DsMain.Tables["SPromoExSpType14"].Rows.Clear();

            }
            _IsPosted = false;
            _IsCancel = false;
            txtAmount.Text = "";
            cbmTokenCoilType.Text = "";
            btePaymentID.Text = "";
            txtDiscount.Text = "1";
            txtIntegralAmount.Text = "0";
            txtCount.Text = "1";
            bmsVip.SelectProperties.UnSelectAll();
            bmsVip.ResetDisplayText();
            chkSuperposeDiscountTicket.Checked = false;
            chkLoopCalculate.Checked = false;

            txtIsPostedTag.Text = "未审核";
            txtIsPostedTag.ForeColor = Color.Blue;
            txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;

            txtIsCancelTag.Text = "未取消";
            txtIsCancelTag.ForeColor = Color.Blue;
            txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;
        }

        /// <summary>
        /// Passing true unlocks every editor for Add or Modify, and false locks them. The lookup
        /// panel always gets the opposite value, so another bill cannot be picked while one is
        /// being edited. The overlap button ignores the argument and depends only on _BillState, so
        /// callers must set _BillState first. For example, Modify sets EditMode and then calls this
        /// with true, so the button is enabled. Add sets AddMode, so the button stays disabled.
        /// </summary>
        private void SetControlStatus(bool enabled)
        {
            promoMainInfo1.Enabled = enabled;
            promoCustomerCondition1.SetControlStatus(enabled);
            promoGoodsCondition1.SetControlStatus(enabled);
            promoGoodsCondition2.SetControlStatus(enabled);
            this.gvPromo.OptionsBehavior.Editable = enabled;
            this.chkLoopCalculate.Enabled = enabled;

            this.txtAmount.Enabled = enabled;
            this.cbmTokenCoilType.Enabled = enabled;
            this.btePaymentID.Enabled = enabled;
            this.txtDiscount.Enabled = enabled;
            this.txtIntegralAmount.Enabled = enabled;
            this.txtCount.Enabled = enabled;
            this.chkSuperposeDiscountTicket.Enabled = enabled;
            this.bmsVip.Enabled = enabled;
            if (_BillState == ObjectState.EditMode)
            {
                this.btnRepeat.Enabled = true;
            }
            else
            {
                this.btnRepeat.Enabled = false;
            }
            

            _FindTools.Enabled = !enabled;
        }

        /// <summary>
        /// Returns false only when CheckSaveData rejects the input. Otherwise it copies the editors
        /// into _DsMain, saves, and reloads the bill the server returns so that grids and flags
        /// show the stored state. Exceptions from the save call are not caught here.
        /// </summary>
        private bool ButtionSaveMethod()
        {

            if (!CheckSaveData())
            {
                return false;
            }

            SetBillData(_DsMain);

            bool forModify = false;

            // An update is sent only in EditMode. In any other state, including AddMode, the bill
            // is saved as new.
            if (_BillState == ObjectState.EditMode)
            {
                forModify = true;
            }

            // The bill number returned by the server becomes the current bill and is written back
            // into the header control.
            _BillID = SPromoEx.Save(_DsMain, forModify, promoMainInfo1.SPromoID, MainConsole.globalRegent.UserID);

            promoMainInfo1.SPromoID = _BillID;
            DisplayData(_BillID);

            return true;
        }


        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure with a message. The
        /// order is: date lists, date range, balance discount, priority, shops, goods conditions,
        /// then the token coil fields, and last the VIP points balance. The shop and goods checks
        /// can pass with an empty list if the user answers Yes to apply the promotion to all shops
        /// or all goods.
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

            // Equal dates pass. Only a lapse date earlier than the take-effect date is rejected.
            if (promoMainInfo1.TakeEffectDate > promoMainInfo1.LapseDate)
            {
                Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }

            // The allowed range is above 0 and up to 1. For example, 0.8 and 1 pass, while 0 and
            // 1.2 fail.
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


            // In agent mode an empty shop list is always rejected. Otherwise the user may confirm
            // that the promotion covers all shops. In both rejection paths the shop tab is brought
            // to the front.
            if (!checkCustomer())
            {
                if (!GlobalRegent.IsAgentMode)
                {
                    if (Utility.ShowMessage("没有选择促销店铺，是否按所有店铺进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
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
            if (!checkGoodsCondition())
            {
                if (Utility.ShowMessage("没有选择促销货品条件，是否按所有货品进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlRegent1.SelectedTabPageIndex = 1;
                    return false;
                }
            }

            // The VIP check looks only at the display text of the multi-select editor.
            if (bmsVip.Text.Trim().Length == 0)
            {
                Utility.ShowMessage("请选择VIP卡!", "");
                return false;
            }

            if (cbmTokenCoilType.Text.Trim().Length == 0)
            {
                Utility.ShowMessage("请选择类别!", "");
                return false;
            }

            if (btePaymentID.Text.Trim().Length == 0)
            {
                Utility.ShowMessage("请输入付款方式!", "");
                return false;
            }

            if (txtAmount.Text.Trim().Length == 0)
            {
                Utility.ShowMessage("请输入金额!", "");
                return false;
            }

            // For the amount, discount and count, only the sign of the ConvertToInt result is
            // checked here. The text itself is saved unchanged by SetBillData.
            if (GenericObject.ConvertToInt(txtAmount.Text.Trim()) < 0)
            {
                Utility.ShowMessage("金额不能为负数!", "");
                return false;
            }

            if (txtDiscount.Text.Trim().Length == 0)
            {
                Utility.ShowMessage("请输入折扣!", "");
                return false;
            }

            if (GenericObject.ConvertToInt(txtDiscount.Text.Trim()) < 0)
            {
                Utility.ShowMessage("折扣不能为负数!", "");
                return false;
            }

            if (txtCount.Text.Trim().Length == 0)
            {
                Utility.ShowMessage("请输入生成的代用券张数!", "");
                return false;
            }

            if (GenericObject.ConvertToInt(txtCount.Text.Trim()) < 0)
            {
                Utility.ShowMessage("代用券张数不能小于0!", "");
                return false;
            }

            // Points needed per card are points per token coil times the count per VIP. For
            // example, 50 × 2 = 100, so a selected VIP whose points from 1900-01-01 to the
            // server's current date are 80 stops the save. Every row returned is checked, and one
            // short card fails the whole save.
            if (txtIntegralAmount.Text.Trim() != "")
            {
                decimal integralCount = GenericObject.ConvertToDecimal(txtIntegralAmount.Text.Trim()) * GenericObject.ConvertToDecimal(txtCount.Text);
                DataTable vips = bmsVip.SelectProperties.GetSelectedDataTable(false);
                DataTable dtResult = CustomerVip.GetIntegral(vips, new DateTime(1900, 1, 1), Torvoza.Fgs.Agent.Generic.GetServerDate().Date);

                foreach (DataRow dr in dtResult.Rows)
                {
                    if (GenericObject.ConvertToDecimal(dr["Integral"]) < integralCount)
                    {
                        Utility.ShowMessage("VIP卡积分不足!", "");
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 判断促销公式
        /// </summary>
        /// <returns></returns>
        private bool checkPromoMathod()
        {
            // Returns false when the token coil list grid has no rows, and true otherwise.
            DataTable dtResult = (DataTable)this.dgPromo.DataSource;

            if (!GenericObject.IsHasRow(dtResult))
            {
                return false;
            }


            decimal integralAmount = 0;
            decimal integralCount = 0;


            return true;
        }
        /// <summary>
        /// 判断客户条件
        /// </summary>
        /// <returns></returns>
        private bool checkCustomer()
        {
            // True when the shop condition table, which DisplayData bound to the customer
            // condition control, has at least one row.
            DataTable dtCondition = _DsMain.Tables["SPromoExCustomer"];
            if (!GenericObject.IsHasRow(dtCondition))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 判断货品条件
        /// </summary>
        /// <returns></returns>
        private bool checkGoodsCondition()
        {
            // True when the goods condition table bound to the first goods condition control has
            // at least one row.
            DataTable dtCondition = _DsMain.Tables["SPromoExGoodsCondition"];
            if (!GenericObject.IsHasRow(dtCondition))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 判断货品内容
        /// </summary>
        /// <returns></returns>
        private bool checkGoodsContent()
        {
            // True when the goods content table bound to the second goods condition control has at
            // least one row.
            DataTable dtCondition = _DsMain.Tables["SPromoExGoodsContent"];
            if (!GenericObject.IsHasRow(dtCondition))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rewrites the dataset that will be sent to the server from the editors. The header is
        /// rebuilt as one row. One TokenCoil row holds the option texts. There is one TokenCoilVip
        /// row per selected card and one SPromoExProp row per option. Each table is cleared first,
        /// so repeated saves never send stale or duplicate rows.
        /// </summary>
        private void SetBillData(DataSet ds)
        {
            ds.Tables["SPromoEx"].Rows.Clear();
            DataRow _newRow;
            _newRow = ds.Tables["SPromoEx"].NewRow();
            // The row is added before its fields are filled. Columns left unset stay null.
            ds.Tables["SPromoEx"].Rows.Add(_newRow);
            _newRow["SPromoID"] = promoMainInfo1.SPromoID;
            _newRow["Description"] = promoMainInfo1.Description;
            _newRow["Manual_id"] = promoMainInfo1.Manual_ID;
            _newRow["Remark"] = promoMainInfo1.Remark;
            _newRow["SPromo_Date"] = promoMainInfo1.SPromo_Date;
            _newRow["TakeEffectDate"] = promoMainInfo1.TakeEffectDate;
            _newRow["LapseDate"] = promoMainInfo1.LapseDate;
            _newRow["SPromoTypeID"] = SPromoTypeID;
            _newRow["BalanceDiscount"] = promoMainInfo1.BalanceDiscount;
            _newRow["ChannelID"] = GlobalRegent.ChannelID;
            _newRow["Priority"] = promoMainInfo1.Priority;
            _newRow["Exclusive"] = promoMainInfo1.Exclusive;
            
            DataTable dt;
            DataColumn dc;
            // The TokenCoil and TokenCoilVip tables are created on the first call if the loaded
            // dataset lacks them. After that they are only emptied. Their columns are untyped, so
            // values are stored as the trimmed editor text.
            if (!ds.Tables.Contains("TokenCoil"))
            {
                dt = new DataTable("TokenCoil");
                dc = new DataColumn("Amount");
                dt.Columns.Add(dc);
                dc = new DataColumn("TokenCoilType");
                dt.Columns.Add(dc);
                dc = new DataColumn("PaymentID");
                dt.Columns.Add(dc);
                dc = new DataColumn("Discount");
                dt.Columns.Add(dc);
                dc = new DataColumn("IntegralAmount");
                dt.Columns.Add(dc);
                dc = new DataColumn("Count");
                dt.Columns.Add(dc);
                ds.Tables.Add(dt);
            }
            else
            {
                ds.Tables["TokenCoil"].Rows.Clear();
            }
            DataRow drt = ds.Tables["TokenCoil"].NewRow();
            ds.Tables["TokenCoil"].Rows.Add(drt);
            drt["Amount"] = txtAmount.Text.Trim();
            drt["TokenCoilType"] = cbmTokenCoilType.Text.Trim() ;
            // The payment editor shows "id/name", and only the part before the first slash is
            // stored. For example, "07/name" stores "07". Text with no slash is stored whole.
            drt["PaymentID"] = btePaymentID.Text.Trim().Split('/')[0];
            drt["Discount"] = txtDiscount.Text.Trim();
            drt["IntegralAmount"] = txtIntegralAmount.Text.Trim();
            drt["Count"] = txtCount.Text.Trim();


            if (!ds.Tables.Contains("TokenCoilVip"))
            {
                dt = new DataTable("TokenCoilVip");
                dc = new DataColumn("vip");
                dt.Columns.Add(dc);
                ds.Tables.Add(dt);
            }
            else
            {
                ds.Tables["TokenCoilVip"].Rows.Clear();
            }
            // Each selected VIP becomes one row, copied from the "Vip" column of the selection
            // table.
            DataTable dtVips = bmsVip.SelectProperties.GetSelectedDataTable(false);
            foreach (DataRow drVip in dtVips.Rows)
            {
                DataRow drTokenCoilVip = ds.Tables["TokenCoilVip"].NewRow();
                ds.Tables["TokenCoilVip"].Rows.Add(drTokenCoilVip);
                drTokenCoilVip["vip"] = GenericObject.ConvertToString(drVip["Vip"]);
            }

            
            // Option rows are keyed by name, and DisplayData reads them back with the same names,
            // so a rename must be made in both places. The check boxes are stored as 0 or 1.
            int[] options = { promoMainInfo1.SpDateType, promoGoodsCondition1.GroupType, promoGoodsCondition2.GroupType, Convert.ToInt16(chkSuperposeDiscountTicket.Checked), Convert.ToInt16(chkLoopCalculate.Checked) };
            string[] optionName = {"SpDateType", "GoodsConditionGroupType", "GoodsContentGroupType", "SuperposeDiscountTicket", "LoopCalculate" };
            DataRow row;
            ds.Tables["SPromoExProp"].Rows.Clear();
            // Index i pairs options[i] with optionName[i], so both arrays must keep the same
            // length and order.
            for (int i = 0; i < options.Length; i++)
            {
                row = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(row);
                row["SPromoID"] = _BillID;
                row["Name"] = optionName[i];
                row["Value"] = options[i];
            }
                    
        }

        /// <summary>
        /// Loads the bill with this id and sets HaveCustomerRight from a server check. If a header
        /// row comes back, the header control and the posted and cancelled flags are filled, and
        /// the token coil editors are set to their defaults. With no header row, the whole form is
        /// cleared instead. Either way, the date lists, options, condition controls, both grids and
        /// both status tags are then rebound to the new dataset.
        /// </summary>
        private void DisplayData(string id)
        {
            _DsMain = SPromoEx.SelectByID(id);


            HaveCustomerRight = SPromoEx.CheckCustomerRight(MainConsole.globalRegent.UserID, id);

            // Table 0 is treated as the header table. Only its first row is read.
            if (_DsMain.Tables[0].Rows.Count > 0)
            {
                DataRow dr = _DsMain.Tables[0].Rows[0];
                string sPromoTypeID = GenericObject.ConvertToString(dr["SPromoTypeID"]);
                promoMainInfo1.SPromoExTypeID = Utility.GetSPromoExTypeByID(sPromoTypeID);
                promoMainInfo1.SPromoID = GenericObject.ConvertToString(dr["SPromoID"]);
                promoMainInfo1.Description = GenericObject.ConvertToString(dr["Description"]);
                promoMainInfo1.Manual_ID = GenericObject.ConvertToString(dr["Manual_id"]);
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

                // The token coil editors are set to defaults here, not filled from the loaded
                // bill's TokenCoil values.
                txtAmount.Text = "";
                cbmTokenCoilType.Text = "";
                btePaymentID.Text = "";
                txtDiscount.Text = "1";
                txtIntegralAmount.Text = "0";
                txtCount.Text = "1";
                bmsVip.SelectProperties.UnSelectAll();
                bmsVip.ResetDisplayText();
            }
            else
            {
                // ClearUI also resets both flags to false, so the tags below show the unposted and
                // uncancelled state.
                ClearUI();
            }


            // This runs for every id and replaces the type text set above with the console
            // window's caption.
            promoMainInfo1.SPromoExTypeID = this.MainConsole.Text;

            promoMainInfo1.YearDataSource = _DsMain.Tables["SPromoExYear"];
            promoMainInfo1.MonthDataSource = _DsMain.Tables["SPromoExMonth"];
            promoMainInfo1.DayDataSource = _DsMain.Tables["SPromoExDay"];
            promoMainInfo1.WeekDataSource = _DsMain.Tables["SPromoExWeek"];
            promoMainInfo1.TimeDataSource = _DsMain.Tables["SPromoExTime"];
            // Options are read back by the same names SetBillData writes them under. Check boxes
            // turn the stored 0 or 1 back into a boolean.
            promoMainInfo1.SpDateType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SpDateType"));
            chkLoopCalculate.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "LoopCalculate"));
            chkSuperposeDiscountTicket.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SuperposeDiscountTicket"));
            promoCustomerCondition1.DataSource = _DsMain.Tables["SPromoExCustomer"];
            promoGoodsCondition1.DataSource = _DsMain.Tables["SPromoExGoodsCondition"];
            promoGoodsCondition1.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsConditionGroupType"));
            promoGoodsCondition2.DataSource = _DsMain.Tables["SPromoExGoodsContent"];
            promoGoodsCondition2.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsContentGroupType"));
            this.dgPromo.DataSource = _DsMain.Tables["tokencoilList"];

            // The tags are red when the flag is set and blue when it is not.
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

            this.dgRepeat.DataSource = _DsMain.Tables["SPromoExOverlap"];
        }

        /// <summary>
        /// Captions apply only when the grids already have a data source, which DisplayData("") in
        /// the Load handler provides. The named columns must exist in the token coil list and
        /// overlap tables. Column sorting on the token coil grid is always disabled.
        /// </summary>
        private void GridSetting()
        {
            if (dgPromo.DataSource != null)
            {
                this.gvPromo.Columns["SPromoID"].Visible = false;
                this.gvPromo.Columns["Vip"].Caption = "VIP卡";
                this.gvPromo.Columns["Name"].Caption = "姓名";
                this.gvPromo.Columns["TokenCoilID"].Caption = "代用券";
                this.gvPromo.Columns["TakeEffectDt"].Caption = "生效日期";
                this.gvPromo.Columns["LapseDate"].Caption = "失效日期";
                this.gvPromo.Columns["Integral"].Caption = "减少积分";
                this.gvPromo.Columns["Amount"].Caption = "金额";
                this.gvPromo.Columns["Operator"].Caption = "操作员";
                this.gvPromo.Columns["Input_Date"].Caption = "录入日期";
            }

            this.gvPromo.OptionsCustomization.AllowSort = false;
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

        /// <summary>
        /// Deletes the current bill on the server. ButtonsClick clears the form afterwards.
        /// </summary>
        private void ButtonDeleteMethod()
        {
            SPromoEx.DeleteByID(_BillID, MainConsole.globalRegent.UserID);
            Utility.ShowMessage("删除成功", "提示信息");
        }

        /// <summary>
        /// Posts the current bill on the server. ButtonsClick then reloads it to pick up the posted
        /// flag.
        /// </summary>
        private void ButtonPostMethod()
        {
            SPromoEx.Post(_BillID, MainConsole.globalRegent.UserID);
            Utility.ShowMessage("审核成功", "提示信息");
        }

        /// <summary>
        /// Refuses when no bill is selected, or when the header's Operator is another user. An
        /// empty Operator is accepted. After confirmation, the loaded dataset is saved as a new
        /// bill without rereading the editors. The user can then choose to open the new bill.
        /// </summary>
        private void ButtonCopyMethod()
        {
            if (_BillID == string.Empty)
            {
                Utility.ShowMessage("请选择需要复制的单据!", "提示");
            }
            else if (_DsMain != null && _DsMain.Tables[0].Rows.Count > 0 && (GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != MainConsole.globalRegent.UserID && GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != ""))
            {
                Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
            }
            else if (XtraMessageBox.Show("确认复制当前单据吗?", "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                string newBill = SPromoEx.Save(_DsMain, false, promoMainInfo1.SPromoID, MainConsole.globalRegent.UserID);
                if (XtraMessageBox.Show(string.Format("生成单据[{0}],是否定位该单？", newBill), "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    _BillID = newBill;
                    DisplayData(newBill);
                    ((ShopButtonTools)this[ToolsPosition.BUTTON]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.BUTTON]).SetButtons(ShopButtonTools.BillPageButtonNames.NormalState);
                }
            }
        }

        /// <summary>
        /// Cancels the current bill on the server and writes an operation log entry with the bill
        /// number.
        /// </summary>
        private void ButtonCancelMethod()
        {
            SPromoEx.Cancel(_BillID, MainConsole.globalRegent.UserID);
            Utility.ShowMessage("取消成功", "提示信息");
            BusinessCommon.RecordOperateLogData(0, "RentaNor.dll", "代用券兑换货品", "取消", _BillID, "");
        }
        #endregion

        #region toolbar操作
        /// <summary>
        /// The base handler runs first, then the button name selects the action. The method returns
        /// false when the user declines a confirmation or a save fails validation. In every other
        /// case, including a refused permission, it returns true. Each state change sets _BillState
        /// before SetControlStatus, because that method enables the overlap button from the state.
        /// </summary>
        public override bool ButtonsClick(ButtonRegent button, EventArgs e)
        {
            bool isOK = true;
            base.ButtonsClick(button, e);
            switch (button.ButtonName)
            {
                case ShopButtonTools.BillPageButtonNames.Display:
                    _BillState = ObjectState.NormalState;
                    // For Display, the event args carry the bill number as a string.
                    _BillID = (string)((ObjectEventArgs)e).ObjectRegent;
                    DisplayData(_BillID);
                    ((ShopButtonTools)this[ToolsPosition.BUTTON]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.BUTTON]).IsCancel = _IsCancel;
                    ((ShopButtonTools)this[ToolsPosition.BUTTON]).SetButtons(ShopButtonTools.BillPageButtonNames.NormalState);
                    SetControlStatus(false);
                    break;
                case ShopButtonTools.BillPageButtonNames.Add:
                    // Editors are unlocked before ClearUI resets them. A new bill number with
                    // prefix "S" is taken from the server for SPromoEx.SPromoID and shown in the
                    // header.
                    _BillState = ObjectState.AddMode; //新增
                    ((ShopButtonTools)this[ToolsPosition.BUTTON]).IsReset = false; //新建状态下撤消
                    SetControlStatus(true);
                    ClearUI();
                    _BillID = Torvoza.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "");
                    promoMainInfo1.SPromoID = _BillID;
                    promoMainInfo1.SPromoExTypeID = Utility.GetSPromoExTypeByID(SPromoTypeID);
                    
                    // The payment is preset from the first payment row whose name matches either
                    // spelling. If none matches, the payment stays blank.
                    DataRow drPayment = GenericObject.GetDataRowByDataTableSelect(dtRetailPayment, "PaymentName='代用券' OR PaymentName='代用卷'");
                    if (drPayment != null)
                        btePaymentID.Text = drPayment["PaymentId"].ToString().Trim() + "/" + drPayment["PaymentName"].ToString().Trim();
                    HaveCustomerRight = true;
                    break;
                case ShopButtonTools.BillPageButtonNames.Modify:
                    _BillState = ObjectState.EditMode; //编辑
                    SetControlStatus(true);
                    ((ShopButtonTools)this[ToolsPosition.BUTTON]).IsReset = false;
                    break;
                case ShopButtonTools.BillPageButtonNames.Delete:
                    // No is the default button, so pressing Enter does not delete the bill.
                    if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (HaveCustomerRight)
                        {
                            ((ShopButtonTools)this[ToolsPosition.BUTTON]).IsReset = true;
                            ((BillOperateEventArgs)e).BillID = _BillID;
                            ButtonDeleteMethod();
                            ClearUI();
                        }
                        else
                        {
                            Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                        }
                    }
                    else
                    {
                        isOK = false;
                    }
                    break;
                case ShopButtonTools.BillPageButtonNames.Post:
                    if (XtraMessageBox.Show("请确认是否审核", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (HaveCustomerRight)
                        {
                            ButtonPostMethod();
                            // The tag is set right away, and DisplayData then sets it again from
                            // the reloaded posted flag.
                            txtIsPostedTag.Text = "审核";
                            txtIsPostedTag.ForeColor = Color.Red;
                            txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;
                            DisplayData(_BillID);
                            ((ShopButtonTools)this[ToolsPosition.BUTTON]).IsPosted = _IsPosted;
                            ((ShopButtonTools)this[ToolsPosition.BUTTON]).SetButtons(ShopButtonTools.BillPageButtonNames.NormalState);
                        }
                        else
                        {
                            Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                        }
                    }
                    else
                    {
                        isOK = false;
                    }
                    break;
                case ShopButtonTools.BillPageButtonNames.Save:
                    isOK = ButtionSaveMethod();
                    if (isOK== true)
                    {
                        XtraMessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The state is set back to normal before SetControlStatus(false), so the
                        // overlap button is disabled again.
                        _BillState = ObjectState.NormalState;
                        SetControlStatus(false);
                        ((ShopButtonTools)this[ToolsPosition.BUTTON]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.BUTTON]).SetButtons(ShopButtonTools.BillPageButtonNames.NormalState);
                    }
                    break;
                case ShopButtonTools.BillPageButtonNames.Reset:
                    if (XtraMessageBox.Show("请确认是否撤消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        _BillState = ObjectState.NormalState; //撤消时回复到普通状态
                        ((ShopButtonTools)this[ToolsPosition.BUTTON]).IsReset = true;
                        // Reset reloads the bill named in the header control. If no header row
                        // comes back, for example for a new bill that was never saved, DisplayData
                        // clears the form.
                        DisplayData(promoMainInfo1.SPromoID);
                        SetControlStatus(false);
                    }
                    else
                    {
                        isOK = false;
                    }
                    break;
                case ShopButtonTools.BillPageButtonNames.Print:
                    break;
                case ShopButtonTools.BillPageButtonNames.Cancel:
                    if (XtraMessageBox.Show("请确认是否取消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (HaveCustomerRight)
                        {
                            ButtonCancelMethod();
                            DisplayData(_BillID);
                            ((ShopButtonTools)this[ToolsPosition.BUTTON]).IsPosted = _IsPosted;
                            ((ShopButtonTools)this[ToolsPosition.BUTTON]).IsCancel = _IsCancel;
                            ((ShopButtonTools)this[ToolsPosition.BUTTON]).SetButtons(ShopButtonTools.BillPageButtonNames.NormalState);
                            txtIsCancelTag.Text = "取消";
                            txtIsCancelTag.ForeColor = Color.Red;
                            txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
                        }
                        else
                        {
                            Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                        }
                    }
                    else
                    {
                        isOK = false;
                    }
                    break;
                case ShopButtonTools.BillPageButtonNames.Close:
                    this.MainConsole.Close();
                    break;
                // Copy is matched by its literal name, not by a toolbar constant.
                case "Copy":
                    ButtonCopyMethod();
                    break;
            }
            return isOK;
        }
        #endregion

        /// <summary>
        /// Console key presses are passed on and never marked as handled by this form.
        /// </summary>
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            e.Handled = false;
        }


        /// <summary>
        /// When the grid is editable, Down on the last row or on an empty grid commits the open
        /// editor and appends a row. For example, with 3 rows the focus handle must be 2. Delete
        /// asks for confirmation and removes the focused row, but only when there are rows and the
        /// grid is editable.
        /// </summary>
        private void gvPromo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (this.gvPromo.OptionsBehavior.Editable && (this.gvPromo.FocusedRowHandle == this.gvPromo.RowCount - 1 || this.gvPromo.RowCount == 0))
                {
                    this.gvPromo.PostEditor();
                    this.gvPromo.AddNewRow();
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                if (this.gvPromo.RowCount == 0)
                    return;
                if (!this.gvPromo.OptionsBehavior.Editable)
                    return;

                if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    this.gvPromo.DeleteRow(this.gvPromo.FocusedRowHandle);
                }
            }
        }

        /// <summary>
        /// Each new row gets zero in ConditionQuantity, Surcharge and Price.
        /// </summary>
        private void gvPromo_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            this.gvPromo.SetRowCellValue(e.RowHandle, "ConditionQuantity", 0);
            this.gvPromo.SetRowCellValue(e.RowHandle, "Surcharge", 0);
            this.gvPromo.SetRowCellValue(e.RowHandle, "Price", 0);
        }

        /// <summary>
        /// Editor values that are already invalid are left alone. Otherwise the value is rejected
        /// when another row already has the same ConditionQuantity, and the grid shows the error
        /// text.
        /// </summary>
        private void gvPromo_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (!e.Valid)
                return;
            string str = Convert.ToString(e.Value);
            bool flag = Utility.IsExistsSameRecord((DataGridViewRegent)this.dgPromo, (DevExpress.XtraGrid.Views.Grid.GridView)this.gvPromo, "ConditionQuantity", str);
            if (flag)
            {
                e.Valid = false;
                e.ErrorText = "数量(条件)不能重复,请检查！";
            }
        }

        /// <summary>
        /// 付款方式
        /// </summary>
        private void btePaymentID_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Opens a filter dialog over the payment table, prefilled with the id part of the
            // current text. On OK the editor is set to "id/name" from the chosen row, and the
            // dialog is closed on either outcome.
            FormFilterTable frmfToken = new FormFilterTable();
            frmfToken.Language = Language;
            frmfToken.FormID = "AcceptGoods";
            frmfToken.Text = "请选择一行数据";
            frmfToken.FilterFieldID = "PaymentId";
            frmfToken.FilterTagID = "付款方式";
            frmfToken.FilterValueID = btePaymentID.Text.Split('/')[0];
            frmfToken.FilterTable = dtRetailPayment;

            if (frmfToken.ShowDialog() == DialogResult.OK)
            {
                DataRow dr = frmfToken.DataRowReturn;
                btePaymentID.Text = dr["PaymentId"].ToString().Trim() + "/" + dr["PaymentName"].ToString().Trim();

            }
            frmfToken.Close();
        }

        /// <summary>
        /// Builds the payment table from the service list as two string columns, one row per
        /// payment. Each call replaces the table.
        /// </summary>
        private void SetShopData()
        {
            Regent.Generic.WsRegentGeneric.RetailPayment[] dics = wsRegentGeneric.GetRetailPaymentList();//获取
            dtRetailPayment = new DataTable();
            DataColumn col = new DataColumn("PaymentId");
            dtRetailPayment.Columns.Add(col);
            col = new DataColumn("PaymentName");
            dtRetailPayment.Columns.Add(col);

            DataRow dr;
            foreach (Regent.Generic.WsRegentGeneric.RetailPayment dic in dics)
            {
                dr = dtRetailPayment.NewRow();
                dtRetailPayment.Rows.Add(dr);
                dr["PaymentId"] = dic.PaymentId;
                dr["PaymentName"] = dic.PaymentName;
            }
        }

        private void btnRepeat_Click(object sender, EventArgs e)
        {
            // The dialog gets the bill number and the same overlap table that dgRepeat shows.
            FormGetOverlap fgo = new FormGetOverlap(this.promoMainInfo1.SPromoID, this._DsMain.Tables["SPromoExOverlap"]);
            fgo.ShowDialog();
        }
        #region 重设界面大小
        /// <summary>
        /// A left press starts a drag-resize of the tab control and records the cursor Y inside it.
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
        /// Dragging by d = y - e.Y pixels grows the height by d and moves the top by -d, so the
        /// bottom edge stays put. Example: height 180, top 340, press at y = 10, cursor now at 0.
        /// The new height is 190 and the new top is 330. The change is applied only while the new
        /// height stays above 25 and the new top stays above 50. X is always set to 0.
        /// </summary>
        private void tabControlRegent1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button.ToString() == "Left" && IsRestSize)
            {
                if (25 < this.tabControlRegent1.Height + y - e.Y && this.tabControlRegent1.Location.Y + e.Y - y > 50)
                {
                    this.tabControlRegent1.Height += y - e.Y;
                    this.tabControlRegent1.Location.Offset(0, e.Y - y);
                    this.tabControlRegent1.Location = new Point(0, this.tabControlRegent1.Location.Y + e.Y - y);
                }
                // The anchor stays at the press point, because the control moves with the cursor
                // and the cursor stays at that point relative to the control.
            }
        }
        /// <summary>
        /// Releasing the left button ends the drag, so later moves no longer resize.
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
