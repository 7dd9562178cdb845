/*
 * Edits one promotion bill of the type coded "2" inside the console frame. DisplayData loads the
 * bill's DataSet by ID into _DsMain and spreads its header row, its SPromoExProp name/value rows
 * and its child tables over the header, option, condition and discount-grid controls. Toolbar
 * clicks arrive through ButtonsClick, which moves _BillState between Display, Add and Modify,
 * switches editing on or off through SetControlStatus, and routes to the save, delete, post,
 * cancel and copy helpers. Saving runs CheckSaveData, then SetBillData rewrites the header and
 * property tables of _DsMain from the controls before the whole DataSet is sent to SPromoEx.Save
 * and the bill is reloaded. Child tables are bound straight to the controls, so edits there land
 * in the same DataSet that is saved.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Dorvitec.Common;
using Dorvitec.Generic;
using Dorvitec.Generic.WsDorvitecModule;
using Dorvitec.Pos;
using Dorvitec.Windows;
using Common = Dorvitec.Common;

namespace RentaNor
{
	public class FormPromotions2 : AreaWorkBase
	{
        /// <summary>
        /// ID of the bill on screen or being created. Save, delete, post, cancel and copy all act
        /// on this value, and SetBillData stamps it on every SPromoExProp row.
        /// </summary>
        private string _BillID = "";
        private WebServiceDorvitecGeneric wsDorvitecGeneric = new WebServiceDorvitecGeneric();
        /// <summary>
        /// Module key given to both tool panels and to the lookup list, tying them to this screen.
        /// </summary>
        private const string ModuleID = "SpromoDiscountAfterBuyForGoods";
        /// <summary>
        /// Type code written into every saved header row and passed to the find dialog, so this
        /// form only searches for and saves bills of this one type.
        /// </summary>
        private const string SPromoTypeID = "2";
        /// <summary>
        /// Posted flag of the last loaded header row. ClearUI resets it, and the handlers copy it
        /// to the bottom button panel before calling SetButtons.
        /// </summary>
        private bool _IsPosted = false;
        /// <summary>
        /// Cancelled flag of the last loaded header row, reset by ClearUI and copied to the button
        /// panel in the Display and Cancel paths.
        /// </summary>
        private bool _IsCancel = false;

        private Dorvitec.Generic.WsDorvitecGeneric.Customer[] _Customers;
        private LabelDorvitec lblCustomer;


        private DataSet _MasterData = new DataSet();
        /// <summary>
        /// DataSet returned by SelectByID for the current bill. Every DisplayData call replaces it,
        /// and its named tables are bound to the controls, so a reload discards unsaved edits.
        /// </summary>
        private DataSet _DsMain;
        private TextBoxDorvitec txtIsPostedTag;
        /// <summary>
        /// Right-hand lookup list. SetControlStatus gives it the opposite of the edit state, so it
        /// is disabled while a bill is being edited.
        /// </summary>
        private LookupGridTools _FindTools;

        public static AreaWorkBase MyAreaWorkBase = null;

        private PromoMainInfo promoMainInfo1;
		private GroupBoxDorvitec gbxOptions;
		private TabControlDorvitec tabControlDorvitec1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage tabPromo;
        private PromoOptions promoOptions1;
        private PromoCustomerCondition promoCustomerCondition1;
        private PromoGoodsCondition promoGoodsCondition1;
        private PromoGoodsCondition promoGoodsCondition2;
        private CheckBoxDorvitec chkSuitType;
        private DataGridViewDorvitec dgPromo;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPromo;
        private TextBoxDorvitec txtIsCancelTag;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraGrid.GridControl dgRepeat;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRepeat;
        private SimpleButton btnRepeat;
        /// <summary>
        /// Result of the shop-right check for the loaded bill. It starts true and is set true again
        /// for a new bill; when false, delete, post and cancel stop with a message and the
        /// discount-method tab refuses to open.
        /// </summary>
        private bool HaveCustomerRight = true;
        private ComboBoxEdit cboxPrictType;
        private LabelControl labelControl1;
        private ShowDataControl showDataControl1;
        private ComboBoxEdit cboxDiscountOrder;
        private LabelControl labelControl2;
        private CheckEdit chkManualOption;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private PromoVIPCondition promoVIPCondition1;
        /// <summary>
        /// Bill ID given to the second constructor. When it is non-empty, the Load handler opens
        /// that bill straight away.
        /// </summary>
        private string _handleBill = "";
        private CheckEdit chkOverlayAll;
        private RadioButtonDorvitec rbBirthday;
        private RadioButtonDorvitec rbBirthMonth;
        private CheckEdit chkRestoreDpPrice;
        /// <summary>
        /// Mouse Y at the press that starts dragging the tab control to resize it.
        /// </summary>
        private int y;
        /// <summary>
        /// True from a left press until the left release on the tab control; mouse moves resize it
        /// only while this is set.
        /// </summary>
        private bool IsRestSize = false;
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="parentForm"></param>
		public FormPromotions2(FormConsoleBase parentForm)
		{
			// Controls must exist before the tools are built and before SetControlStatus touches
			// them.
			InitializeComponent();
            this.MainConsole = parentForm;
            LoadThisWorkToFrame();
            // Start read-only. _FindTools is assigned by LoadThisWorkToFrame just above, and
            // SetControlStatus needs it because it sets _FindTools.Enabled.
            SetControlStatus(false);
		}
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parentForm"></param>
        /// <param name="handleBill"></param>
        public FormPromotions2(FormConsoleBase parentForm,string handleBill)
        {
            // Stored before the rest of setup; it is only read later, in the Load handler.
            _handleBill = handleBill;
            InitializeComponent();
            this.MainConsole = parentForm;
            LoadThisWorkToFrame();
            SetControlStatus(false);
        }
        /// <summary>
        /// 载入窗体
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            DevExpress.Utils.WaitDialogForm w = null;
            try
            {
                // The console's language is applied before the tool panels are created.
                this.Language = this.MainConsole.globalDorvitec.LanguageID;
                this.ClearWorkTools();
                // The lookup's FocusedRowChanged handler opens a find dialog to refill the list;
                // it does not load a bill.
                _FindTools = new LookupGridTools(this, ModuleID);
                _FindTools.WorkType = ShopWorkType.ProcessView;
                this[ToolsPosition.Right] = _FindTools;
                _FindTools.FocusedRowChanged += new EventHandler<ObjectEventArgs>(LookupGridTools_FocusedRowChanged);
  

                // The bottom button panel is created, then its button visibility flags are set
                // before LoadWorkTools places the tools.
                this[ToolsPosition.Bottom] = new ShopButtonTools(this, ModuleID);
                ShopButtonTools shopButtonTools = (ShopButtonTools)this[ToolsPosition.Bottom];
                shopButtonTools.ShowExportButton = false;
                shopButtonTools.ShowImportButton = false;
                shopButtonTools.ShowPrintButton = false;
                shopButtonTools.ShowBarcodeButton = false;
                // The cancel button is offered only to users who hold the separate
                // "SpromoExUndoAction" module right.
                shopButtonTools.ShowCancelButton = GlobalDorvitec.GlobalDorvitecObject.RightListObject.IsHaveModuleRight("SpromoExUndoAction");
                shopButtonTools.ShowCopyButton = true;
                this.LoadWorkTools();
            }
            catch (Exception ex)
            {
                // Any setup exception is shown to the user, and construction continues.
                ExceptionManager.ShowMessage(ex.Message, this.Text, ex.ToString());
            }
            finally
            {
                if (w != null)
                    w.Close();
                w = null;
            }
        }
        /// <summary>
        /// 打开查找窗体并刷新查找列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LookupGridTools_FocusedRowChanged(object sender, ObjectEventArgs e)
        {
            // Every focus change opens the FindPromo dialog limited to this bill type. On OK the
            // rows found replace the lookup list's rows; on any other result the list is left as
            // it was.
            FindPromo find = new FindPromo(MainConsole.globalDorvitec);
            find.Type = SPromoTypeID;
            if (find.ShowDialog() == DialogResult.OK)
            {
                DataTable dt2 = Regentsoft.Fgs.Agent.SPromoEx.Find(find.FilterTable);
                DataTable dt1 = _FindTools.DataSource;
                // The existing table is cleared and refilled so the lookup keeps its columns.
                // Source columns are mapped on the way, for example SPromoID goes into Bill.
                dt1.Rows.Clear();
                foreach (DataRow r in dt2.Rows)
                {
                    DataRow dr = dt1.NewRow();
                    dr["Bill"] = r["SPromoID"];
                    dr["Posted"] = r["Posted"];
                    // Dates are stored as yyyy-MM-dd text, so any time part is dropped.
                    // Convert.ToDateTime throws on DBNull, so all three date columns must be
                    // filled in the search result.
                    dr["Date"] = Convert.ToDateTime(r["SPromo_Date"]).ToString("yyyy-MM-dd");
                    dr["Remark"] = r["Remark"];
                    dr["Description"] = r["Description"];
                    dr["SPromoTypeName"] = r["SPromoTypeName"];
                    dr["Cancel"]=r["Cancel"];
                    dr["TakeEffectDate"] = Convert.ToDateTime(r["TakeEffectDate"]).ToString("yyyy-MM-dd");
                    dr["LapseDate"] = Convert.ToDateTime(r["LapseDate"]).ToString("yyyy-MM-dd");
                    dt1.Rows.Add(dr);
                }
                _FindTools.DataSource = dt1;

            }

        }
        /// <summary>
        /// 载入窗体触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormPromotions2_Load(object sender, EventArgs e)
        {
            // Runs once with no ID so that _DsMain and the grid data sources are assigned before
            // GridSetting, which only sets column captions when a data source is bound.
            DisplayData("");
            GridSetting();
            // Wipes whatever the first load put into the controls, leaving an empty, read-only
            // form.
            ClearUI();
            SetControlStatus(false);
            // When a bill ID was passed in, that bill is loaded and its posted flag is pushed to
            // the button panel.
            if (_handleBill != "")
            {
                _BillID = _handleBill;
                DisplayData(_handleBill);
                ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = _IsPosted;
                ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
            }
        }
        /// <summary>
        /// 清空全部界面
        /// </summary>
        private void ClearUI()
        {
            // Each sub-control clears its own fields. The tables bound to those controls are not
            // emptied here.
            promoOptions1.Reset();
            promoMainInfo1.Reset();
            promoCustomerCondition1.Reset();
            promoGoodsCondition1.Reset();
            promoGoodsCondition2.Reset();
            showDataControl1.Reset();
            promoVIPCondition1.Reset();
            chkManualOption.Checked = false;
            // Guards calls made before any load. Only the overlap table and the discount-grid
            // table are emptied; the other child tables of _DsMain keep their rows.
            if (_DsMain != null)
            {
                _DsMain.Tables["SPromoExOverlap"].Rows.Clear();
                _DsMain.Tables["SPromoExSpType2"].Rows.Clear();
            }
            _IsPosted = false;
            _IsCancel = false;
            // Selects the first item of each combo, which SetBillData saves as PriceType 0 and
            // DiscountOrder 0.
            cboxPrictType.SelectedIndex = 0;
            cboxDiscountOrder.SelectedIndex = 0;
            chkOverlayAll.Checked = false;
            chkRestoreDpPrice.Checked = false;
            rbBirthday.Checked = false;
            rbBirthMonth.Checked = false;
            
            // Tags go back to the not-posted and not-cancelled text in blue; DisplayData and the
            // Post and Cancel handlers switch them to red when the flag is set.
            txtIsPostedTag.Text = "未审核";
            txtIsPostedTag.ForeColor = System.Drawing.Color.Blue;
            txtIsPostedTag.Properties.Appearance.BorderColor = System.Drawing.Color.Blue;

            txtIsCancelTag.Text = "未取消";
            txtIsCancelTag.ForeColor = System.Drawing.Color.Blue;
            txtIsCancelTag.Properties.Appearance.BorderColor = System.Drawing.Color.Blue;
        }
        /// <summary>
        /// 设置控件属性
        /// </summary>
        /// <param name="enabled"></param>
		private void SetControlStatus(bool enabled)
		{
			// One switch for edit mode: true makes the editors and the discount grid editable, and
			// false makes them read-only.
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
            // This button follows _BillState, not the argument, so callers set _BillState first.
            // It is enabled only in Modify and stays off in Add and Display.
            if (_BillState == ObjectState.Modify)
            {
                btnRepeat.Enabled = true;
            }
            else
            {
                btnRepeat.Enabled = false;
            }
            // The lookup list always gets the opposite of the editors' state.
            _FindTools.Enabled = !enabled;
            chkOverlayAll.Enabled = enabled;
            chkRestoreDpPrice.Enabled = enabled;
            rbBirthMonth.Enabled = enabled;
            rbBirthday.Enabled = enabled;

		}



        /// <summary>
        /// 保存需要促销单据数据
        /// </summary>
        /// <returns></returns>
        private bool ButtionSaveMethod()
        {
           
            // Validation may show dialogs and switch tabs. A false result stops the save before
            // _DsMain is rewritten.
            if (!CheckSaveData())
            {
                return false;
            }

            // Rebuilds the header and property rows first, so the shop check and the save both see
            // the current values.
            SetBillData(_DsMain);
            // A copy is sent because a DataTable can belong to only one DataSet; adding the
            // original table to the new DataSet would throw.
            DataTable dt = _DsMain.Tables["SPromoExCustomer"].Copy();//经营渠道检查
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            if (!Regentsoft.Fgs.Agent.SPromoEx.CheckCustomerRight(this.MainConsole.globalDorvitec.UserID, ds))
            {
                Dorvitec.Common.Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
                return false;

            }
            // Only Modify saves as an update; Add saves a new bill.
            bool isUpdate = false;
            if (this._BillState==ObjectState.Modify)
            {
                isUpdate = true;
            }
            // The saver returns the bill ID. It is written back to the header control and the bill
            // is reloaded, which replaces _DsMain with the stored data.
            _BillID = Regentsoft.Fgs.Agent.SPromoEx.Save(_DsMain, isUpdate,promoMainInfo1.SPromoID ,this.MainConsole.globalDorvitec.UserID);
            promoMainInfo1.SPromoID = _BillID;
            DisplayData(_BillID);
            return true;
           
        }
        /// <summary>
        /// 保存数据前进行的检查
        /// </summary>
        /// <returns></returns>
        private bool CheckSaveData()
        {
            // Checks run in a fixed order and stop at the first hard failure. With date type 2,
            // the year, month and day lists each need at least one row.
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
            // An effect date equal to the lapse date passes; only an effect date later than the
            // lapse date fails.
            if (promoMainInfo1.TakeEffectDate > promoMainInfo1.LapseDate)
            {
                Common.Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }
            // BalanceDiscount must lie in (0, 1]. For example, 1 and 0.85 pass, while 0 and 1.2
            // fail.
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
            // Tab indexes follow the page order in InitializeComponent: 0 shops, 1 goods
            // condition, 2 goods content, 3 discount method, 4 members.
            if (!checkPromoMathod())
            {
                Common.Utility.ShowMessage("请设置促销方式的条件数量和折扣", "数据检查");
                tabControlDorvitec1.SelectedTabPageIndex = 3;
                return false;
            } 
            // With an empty shop list, normal mode lets the user confirm a save for all shops,
            // while agent mode treats it as a hard stop.
            if (!checkCustomer())
            {
                if (!GlobalDorvitec.IsAgentMode)
                {
                    if (Common.Utility.ShowMessage("没有选择促销店铺，是否按所有店铺进行促销?", "询问", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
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
            // For goods condition, goods content and members, an empty table only asks. Answering
            // Yes lets the save go on with that table empty.
            if (!checkGoodsCondition())
            {
                if (Common.Utility.ShowMessage("没有选择促销货品条件，是否按所有货品进行促销?", "询问", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlDorvitec1.SelectedTabPageIndex = 1;
                    return false;
                }
            }
            if (!checkGoodsContent())
            {
                if (Common.Utility.ShowMessage("没有选择促销货品内容，是否按所有货品内容促销?", "询问", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlDorvitec1.SelectedTabPageIndex = 2;
                    return false;
                }
            }
            if (!checkVip())
            {
                if (Common.Utility.ShowMessage("没有选择VIP，是否按所有VIP促销?", "询问", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlDorvitec1.SelectedTabPageIndex = 4;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 检查折扣数据是否正确
        /// </summary>
        /// <returns></returns>
        private bool checkPromoMathod()
        {
            // Reads the rows bound to dgPromo, which DisplayData binds to the SPromoExSpType2
            // table.
            DataTable dtmethod = (DataTable)dgPromo.DataSource;
            if (!GenericObject.IsHasRow(dtmethod))
            {
                return false;

            }
            decimal dcond = 0;
            decimal ddiscount = 0;
            foreach (DataRow dr in dtmethod.Rows)
            {
                // Deleted rows are skipped because reading their fields throws.
                if (dr.RowState == DataRowState.Deleted) { continue; }
                dcond = GenericObject.ConvertToDecimal(dr["ConditionQuantity"]);
                ddiscount = GenericObject.ConvertToDecimal(dr["Discount"]);
                // Any live row with a zero quantity or zero discount fails the whole check. For
                // example, rows (3, 0.8) and (5, 0) fail on the second row.
                if (dcond == 0 || ddiscount == 0)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 促销vip
        /// </summary>
        /// <returns></returns>
        private bool checkVip()
        {
            // Returns false when the member table has no rows. CheckSaveData then asks whether to
            // promote to all members.
            DataTable dt = _DsMain.Tables["SPromoExVip"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查促销渠道
        /// </summary>
        /// <returns></returns>
        private bool checkCustomer()
        {
            // Returns false when no shop rows are bound. CheckSaveData's next step depends on
            // agent mode.
            DataTable dt = _DsMain.Tables["SPromoExCustomer"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查促销货品条件
        /// </summary>
        /// <returns></returns>
        private bool checkGoodsCondition()
        {
            // Returns false when the goods-condition table has no rows. CheckSaveData then asks
            // before saving for all goods.
            DataTable dt = _DsMain.Tables["SPromoExGoodsCondition"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查促销货品内容
        /// </summary>
        /// <returns></returns>
        private bool checkGoodsContent()
        {
            // Returns false when the goods-content table has no rows. CheckSaveData then asks
            // before saving for all content.
            DataTable dt = _DsMain.Tables["SPromoExGoodsContent"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置要提交数据的值
        /// </summary>
        /// <param name="ds"></param>
        private void SetBillData(DataSet ds)
        {
            //SPromoEx
            ds.Tables["SPromoEx"].Rows.Clear();

            // The header table is cleared just above and gets one fresh row built from the header
            // control. The row is added before its fields are set, which DataRow allows.
            DataRow dr = ds.Tables["SPromoEx"].NewRow();
            ds.Tables["SPromoEx"].Rows.Add(dr);
            dr["SPromoID"] = promoMainInfo1.SPromoID;
            dr["Description"] = promoMainInfo1.Description;
            dr["Manual_ID"] = promoMainInfo1.Manual_ID;
            dr["Remark"] =promoMainInfo1.Remark;
            dr["SPromo_Date"] = promoMainInfo1.SPromo_Date;
            dr["TakeEffectDate"] = promoMainInfo1.TakeEffectDate;
            dr["LapseDate"] = promoMainInfo1.LapseDate;
            // The type code and the global channel are written here, not read from the screen.
            dr["SPromoTypeID"] = SPromoTypeID;
            dr["BalanceDiscount"] =promoMainInfo1. BalanceDiscount;
            dr["ChannelID"] = GlobalDorvitec.ChannelID;
            dr["Priority"] = promoMainInfo1.Priority;
            dr["Exclusive"] = promoMainInfo1.Exclusive;

            //SPromoExProp
            DataRow dr2 = null;
            // All property rows are dropped and rewritten, so any property not written below
            // disappears on save.
            ds.Tables["SPromoExProp"].Rows.Clear();


            // The two arrays are paired by position: bolVal[i] is stored under strName[i], so a
            // new option must go into both at the same index. Each flag becomes "1" or "0"; for
            // example, a checked OverlayAll box gives Name "OverlayAll", Value "1".
            bool[] bolVal =  new bool[] { 
                promoOptions1.CantExchange,
                promoOptions1.CantUseValueCard, 
                promoOptions1.OnlyVip,
                promoOptions1.VipNotDiscount, 
                promoOptions1.VipNotIntegral,
                chkSuitType.Checked,
                chkManualOption.Checked,
                chkOverlayAll.Checked,
                chkRestoreDpPrice.Checked
              };

            string[] strName = new string[] { 
                "CantExchange", 
                "CantUseValueCard",
                "OnlyVip", 
                "VipNotDiscount",
                "VipNotIntegral",
                "SuitType",
                "IsManual",
                "OverlayAll",
                "RestoreDpPrice"
            };
            for (int i = 0; i < bolVal.Length; i++)
            {
                dr2 = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(dr2);
                // Property rows are keyed by _BillID, while the header row takes
                // promoMainInfo1.SPromoID.
                dr2["SPromoID"] = _BillID;
                dr2["Name"] = strName[i];
                dr2["Value"] = bolVal[i] ? "1" : "0";
            }

            // BirthdayType is "day", "month", or empty when neither radio button is checked.
            // DisplayData reads these back without regard to case.
            dr2 = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(dr2);
            dr2["SPromoID"] = _BillID;
            dr2["Name"] = "BirthdayType";
            string sBirthdaytype = "";
            if (rbBirthday.Checked)
            {
                sBirthdaytype = "day";

            }
            else if (rbBirthMonth.Checked)
            {
                sBirthdaytype = "month";
            }
            dr2["Value"] = sBirthdaytype;

            // PriceType and DiscountOrder store the combo's SelectedIndex as a number; choosing
            // the second price item saves 1.
            DataRow dr3 = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(dr3);
            dr3["SPromoID"] = _BillID;
            dr3["Name"] = "PriceType";
            dr3["Value"] = cboxPrictType.SelectedIndex;
            dr2 = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(dr2);
            dr2["SPromoID"] = _BillID;
            dr2["Name"] = "DiscountOrder";
            dr2["Value"] =cboxDiscountOrder.SelectedIndex;


            // Same positional pairing as above, for the integer properties.
            int[] nVal = new int[] {
                promoMainInfo1.SpDateType,
                promoGoodsCondition1.GroupType, 
                promoGoodsCondition2.GroupType
              };
            strName = new string[] { 
                "SpDateType",
                "GoodsConditionGroupType",
                "GoodsContentGroupType"
            };
            for (int i = 0; i < nVal.Length; i++)
            {

                dr2 = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(dr2);
                dr2["SPromoID"] = _BillID;
                dr2["Name"] = strName[i];
                dr2["Value"] = nVal[i];
            }


           

          
        }

        /// <summary>
        /// 界面显示数据
        /// </summary>
        /// <param name="id"></param>
        private void DisplayData(string id)
        {
           
            // Replaces _DsMain as a whole, so unsaved edits in the bound tables are lost.
            _DsMain = Regentsoft.Fgs.Agent.SPromoEx.SelectByID(id);
            // The target page is not tabPromo, so the page-changing check never blocks this move,
            // even before the shop right is refreshed below.
            if (tabControlDorvitec1.SelectedTabPageIndex!=0)
            {
                tabControlDorvitec1.SelectedTabPageIndex = 0;
            }
            // The shop right is checked per user and bill ID on every load.
            HaveCustomerRight = Regentsoft.Fgs.Agent.SPromoEx.CheckCustomerRight(this.MainConsole.globalDorvitec.UserID, id);
            // Header fields come from the first row of table 0. When that table is empty the UI is
            // cleared instead, and the tables below are still bound.
            if (_DsMain.Tables[0].Rows.Count>0)
            {
                DataRow dr = _DsMain.Tables[0].Rows[0];
                string sPromoTypeID = GenericObject.ConvertToString(dr["SPromoTypeID"]);
                promoMainInfo1.SPromoExTypeID = Common.Utility.GetSPromoExTypeByID(sPromoTypeID);
                promoMainInfo1.SPromoID = GenericObject.ConvertToString(dr["SPromoID"]);
                promoMainInfo1.Description = GenericObject.ConvertToString(dr["Description"]);
                promoMainInfo1.Manual_ID = GenericObject.ConvertToString(dr["Manual_ID"]);
                promoMainInfo1.Remark = GenericObject.ConvertToString(dr["Remark"]);
                promoMainInfo1.SPromo_Date = Convert.ToDateTime(dr["SPromo_Date"]);
                promoMainInfo1.TakeEffectDate = Convert.ToDateTime(dr["TakeEffectDate"]);
                promoMainInfo1.LapseDate = Convert.ToDateTime(dr["LapseDate"]);
                promoMainInfo1.BalanceDiscount= GenericObject.ConvertToDecimal(dr["BalanceDiscount"]);
                promoMainInfo1.Exclusive = GenericObject.ConvertToBoolean(dr["Exclusive"]);
                promoMainInfo1.Priority = GenericObject.ConvertToString(dr["Priority"]);
                // These flags drive the tag colours at the end of this method and are read by the
                // button panel in the handlers.
                _IsPosted = GenericObject.ConvertToBoolean(dr["Posted"]);
                _IsCancel = GenericObject.ConvertToBoolean(dr["Cancel"]);
                Utility.ShowOperator(showDataControl1, dr);
            }
            else
            {
                ClearUI();
            }
            // Whichever branch ran, SPromoExTypeID ends up holding the console's title text.
            promoMainInfo1.SPromoExTypeID = this.MainConsole.Text;
            promoMainInfo1.YearDataSource = _DsMain.Tables["SPromoExYear"];
            promoMainInfo1.MonthDataSource = _DsMain.Tables["SPromoExMonth"];
            promoMainInfo1.DayDataSource = _DsMain.Tables["SPromoExDay"];
            promoMainInfo1.WeekDataSource = _DsMain.Tables["SPromoExWeek"];
            promoMainInfo1.TimeDataSource = _DsMain.Tables["SPromoExTime"];
            // Options are looked up by name in SPromoExProp. The "1"/"0" values written by
            // SetBillData turn back into booleans, and the group and date types into integers.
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
            // The stored PriceType number becomes the combo index again, so a saved 1 selects the
            // second item.
            cboxPrictType.SelectedIndex = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "PriceType"));
            // Only a stored "1" selects the second discount-order item. Any other value blanks the
            // editor's text instead of setting an index.
            string sDiscountOrder = Utility.GetPromoOptionEx(_DsMain.Tables["SPromoExProp"], "DiscountOrder");
            if (sDiscountOrder=="1")
            {
                cboxDiscountOrder.SelectedIndex = 1;
            }
            else
            {
                cboxDiscountOrder.Text = "";
            }
            string sBirthDayType = Utility.GetPromoOptionEx(_DsMain.Tables["SPromoExProp"], "BirthdayType");
            // "day" and "month" are matched without regard to case; any other value, including
            // empty, leaves both radio buttons unchecked.
            if (sBirthDayType.Equals("day", StringComparison.OrdinalIgnoreCase))
            {
                rbBirthday.Checked = true;

            }
            else if (sBirthDayType.Equals("month", StringComparison.OrdinalIgnoreCase))
            {
                rbBirthMonth.Checked = true;
            }
            else
            {
                rbBirthday.Checked = false;
                rbBirthMonth.Checked = false;
            
            }


           

            // Tables are bound directly, so edits in these controls go straight into _DsMain and
            // are included in the next save.
            promoCustomerCondition1.DataSource = _DsMain.Tables["SPromoExCustomer"]; 
            

            promoGoodsCondition1.DataSource = _DsMain.Tables["SPromoExGoodsCondition"];
            // Each goods control's group type is restored from its own property name, the same
            // names SetBillData writes.
            promoGoodsCondition1.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsConditionGroupType"));
            promoGoodsCondition2.DataSource = _DsMain.Tables["SPromoExGoodsContent"];
            promoGoodsCondition2.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsContentGroupType"));
            dgPromo.DataSource = _DsMain.Tables["SPromoExSpType2"];
            promoVIPCondition1.DataSource = _DsMain.Tables["SPromoExVip"];
            // Tags are redrawn from the freshly loaded flags, red for set and blue for not set.
            if (_IsPosted)
            {
                txtIsPostedTag.Text = "审核";
                txtIsPostedTag.ForeColor = System.Drawing.Color.Red;
                txtIsPostedTag.Properties.Appearance.BorderColor = System.Drawing.Color.Red;
            }
            else
            {
                this.txtIsPostedTag.Text = "未审核";
                this.txtIsPostedTag.ForeColor = System.Drawing.Color.Blue;
                txtIsPostedTag.Properties.Appearance.BorderColor = System.Drawing.Color.Blue;
            }

            if (_IsCancel)
            {
                this.txtIsCancelTag.Text = "取消";
                this.txtIsCancelTag.ForeColor = System.Drawing.Color.Red;
                txtIsCancelTag.Properties.Appearance.BorderColor = System.Drawing.Color.Red;
            }
            else
            {
                this.txtIsCancelTag.Text = "未取消";
                this.txtIsCancelTag.ForeColor = System.Drawing.Color.Blue;
                txtIsCancelTag.Properties.Appearance.BorderColor = System.Drawing.Color.Blue;
            }
            // The overlap grid shares its table with the overlap dialog opened by btnRepeat.
            dgRepeat.DataSource = _DsMain.Tables["SPromoExOverlap"];



            
        }
        /// <summary>
        /// 对GridView界面委托为dgPromo的进行样式设置
        /// </summary>
        private void GridSetting()
        {
            // Columns are looked up by name, so this needs a bound data source that has those
            // columns; the null checks skip the captions otherwise. Sorting is turned off on the
            // discount grid either way.
            if (dgPromo.DataSource != null)
            {
                gvPromo.Columns["SPromoID"].Visible = false;
                gvPromo.Columns["Surcharge"].Visible = false;
                gvPromo.Columns["ConditionQuantity"].Caption = "数量(条件)";
                gvPromo.Columns["Discount"].Caption = "折扣";
                
            }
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
        /// 当前显示的单据执行删除时修改数据库数据 
        /// </summary>
        private void ButtonDeleteMethod()
        {
            // The ButtonsClick Delete case clears the UI after this returns.
            Regentsoft.Fgs.Agent.SPromoEx.DeleteByID(_BillID, this.MainConsole.globalDorvitec.UserID);
            Common.Utility.ShowMessage("删除成功", "提示信息");
           
        }
        /// <summary>
        /// 当前显示的单据执行审核时修改数据库数据 
        /// </summary>
        private void ButtonPostMethod()
        {
            // The ButtonsClick Post case reloads the bill afterwards, so _IsPosted reflects what
            // was stored.
            Regentsoft.Fgs.Agent.SPromoEx.Post(_BillID, this.MainConsole.globalDorvitec.UserID);
            Common.Utility.ShowMessage("审核成功", "提示信息");
           
        }
        /// <summary>
        /// 复制单据
        /// </summary>
        private void ButtonCopyMethod()
        {
            // Copying needs a loaded bill ID.
            if (_BillID == string.Empty)
            {
                Common.Utility.ShowMessage("请选择需要复制的单据!", "提示");
                return;
            }

            // Copy is refused when the loaded header names a different operator. An empty Operator
            // is treated like the current user.
            if (_DsMain != null && _DsMain.Tables[0].Rows.Count > 0 &&
                 (GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != this.MainConsole.globalDorvitec.UserID &&
                 GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != ""))
            {
                Common.Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
                return;
            }

            if (DevExpress.XtraEditors.XtraMessageBox.Show("确认复制当前单据吗?", "询问", System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.Yes)
            {

                // The current _DsMain is saved as a new bill, with isUpdate false. The returned ID
                // is offered for display, and answering No keeps the source bill on screen.
                string newBillID = Regentsoft.Fgs.Agent.SPromoEx.Save(this._DsMain, false, promoMainInfo1.SPromoID, this.MainConsole.globalDorvitec.UserID);
                if (DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("生成单据[{0}],是否定位该单？", newBillID), "询问", System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this._BillID = newBillID;
                    this.DisplayData(newBillID);
                    ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
                }
            }
        }
        /// <summary>
        /// 取消单据
        /// </summary>
        private void ButtonCancelMethod()
        {
            // The bill is cancelled, then a success message is shown, and the operation is logged
            // against _BillID.
            Regentsoft.Fgs.Agent.SPromoEx.Cancel(this._BillID, this.MainConsole.globalDorvitec.UserID);
            Common.Utility.ShowMessage("取消成功", "提示信息");
            Regentsoft.Eip.BusinessCommon.RecordOperateLogData(0, "RentaNor.dll", "买满打折(按货品)", "取消", _BillID, "");
            
          
        }

        /// <summary>
        /// 窗体中单据按钮点击Button 检查数据
        /// </summary>
        /// <param name="button">单据按钮</param>
        /// <param name="e">event</param>
        /// <returns></returns>
        public override bool ButtonsClick(ButtonDorvitec button, EventArgs e)
        {
            // Stays true unless the user declines a confirmation or the save fails. A shop-right
            // refusal only shows a message and still returns true.
            bool result = true;
            // The base handler runs first for every button.
            base.ButtonsClick(button, e);
            switch (button.ButtonName)

            {
                case "Display":
                    {
                        this._BillState = ObjectState.Display;
                        // The Display case expects e to be an ObjectEventArgs that carries the
                        // bill ID as a string. Flags are pushed to the button panel after loading,
                        // then editing is turned off.
                        _BillID = (string)((ObjectEventArgs)e).ObjectDorvitec;
                        this.DisplayData(_BillID);
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = this._IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).IsCancel = this._IsCancel;
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
                        SetControlStatus(false);
                        break;
                    }
                case "Add"://新增按钮
                    {
                        // The state is set before SetControlStatus so the overlap button stays
                        // disabled. The form is cleared, then a new bill number is requested for
                        // table SPromoEx, column SPromoID, with prefix "S".
                        this._BillState = ObjectState.Add;
                        ((ShopButtonTools)this[ToolsPosition.Bottom]).IsReset = false;
                        SetControlStatus(true);
                        ClearUI();
                        _BillID = Regentsoft.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "");
                        promoMainInfo1.SPromoID = _BillID;
                        promoMainInfo1.SPromoExTypeID = Common.Utility.GetSPromoExTypeByID(SPromoTypeID);
                        // A new bill is not yet tied to any shop, so the right flag is reset.
                        HaveCustomerRight = true;
                        break;
                    }
                case "Modify":
                    {
                        // The state is set before SetControlStatus so the overlap button becomes
                        // enabled. The loaded data stays on screen for editing.
                        this._BillState = ObjectState.Modify;
                        SetControlStatus(true);

                        ((ShopButtonTools)this[ToolsPosition.Bottom]).IsReset = false;
                        break;
                    }
                case "Delete":
                    {
                        if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            // For the Delete button, e must be a BillOperateEventArgs, which
                            // receives the deleted ID. Declining the confirmation returns false.
                            if (!HaveCustomerRight)
                            {
                                Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                            }
                            else
                            {
                                ((ShopButtonTools)this[ToolsPosition.Bottom]).IsReset = true;
                                ((BillOperateEventArgs)e).BillID = this._BillID;
                                this.ButtonDeleteMethod();
                                ClearUI();
                            }
                        }
                        else
                        {
                            result = false;
                        }
                        break;
                    }
                case "Post":
                    {
                        if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否审核", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {

                            if (!HaveCustomerRight)
                            {
                                Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                            }
                            else
                            {
                                // The tag is set to red at once; DisplayData then reloads the bill
                                // and redraws the tag from the stored flag.
                                this.ButtonPostMethod();
                                this.txtIsPostedTag.Text = "审核";
                                this.txtIsPostedTag.ForeColor = System.Drawing.Color.Red;
                                txtIsPostedTag.Properties.Appearance.BorderColor = System.Drawing.Color.Red;
                                DisplayData(_BillID);
                                ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = this._IsPosted;
                                ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
                            }
                        }
                        else
                        {
                            result = false;
                        }
                        break;
                    }   
                case "Save":   //保存按钮
                    {
                        // A false result leaves the form in edit mode so the user can correct the
                        // data.
                        result = this.ButtionSaveMethod();
                        if (result)//数据保存成功
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this._BillState = ObjectState.Display;
                            SetControlStatus(false);
                            ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = this._IsPosted;
                            ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
                        } 

                        break;
                    }
                case "Reset":  //撤消按钮
                    {
                        if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否撤消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            this._BillState = ObjectState.Display;
                            ((ShopButtonTools)this[ToolsPosition.Bottom]).IsReset = true;
                            // Reloads by the header control's SPromoID, dropping all edits, then
                            // returns to read-only.
                            DisplayData(promoMainInfo1. SPromoID);
                            SetControlStatus(false);

                        }
                        else
                        {
                            result = false;
                        }
                        break;
                    }
                case "Print":
                    {
                        
                        break;
                    }
                case "Cancel":
                    {
                        if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否取消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {


                            if (!HaveCustomerRight)
                            {
                                Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                            }
                            else
                            {
                                // After cancelling, the reload refreshes both flags before they go
                                // to the button panel.
                                ButtonCancelMethod();
                                DisplayData(_BillID);
                                ((ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = this._IsPosted;
                                ((ShopButtonTools)this[ToolsPosition.Bottom]).IsCancel = _IsCancel;
                                ((ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons("NormalState");
                                this.txtIsCancelTag.Text = "取消";
                                this.txtIsCancelTag.ForeColor = System.Drawing.Color.Red;
                                txtIsCancelTag.Properties.Appearance.BorderColor = System.Drawing.Color.Red;
                            }
                        }
                        else
                        {
                            result = false;
                        }
                        break;
                    }
                case "Close":
                    {
                        // Closes the whole console, not just this work area.
                        this.MainConsole.Close();
                        break;
                    }
                case "Copy":
                    {
                        this.ButtonCopyMethod();
                        break;
                    }
                default:
                    {
                        break;

                    }

            }
            return result;
        }

        /// <summary>
        /// 重写KeyDownFromCensole事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            // Every console key is marked unhandled.
            e.Handled = false;
        }

        /// <summary>
        /// 当按下向下键进入dgPromo最后一行时自动新增一行;
        /// 当按下Delete键时删除当前行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvPromo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Down on the last row, or in an empty grid, commits the open editor and appends a
            // row, but only in edit mode; InitNewRow then fills the new row with zeros.
            if (e.KeyCode == Keys.Down)
            {
                if (gvPromo.OptionsBehavior.Editable && (gvPromo.FocusedRowHandle == gvPromo.RowCount - 1 || gvPromo.RowCount == 0))
                {
                    gvPromo.PostEditor();
                    gvPromo.AddNewRow();
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete is ignored on an empty or read-only grid; otherwise the focused row is
                // removed after confirmation.
                if (gvPromo.RowCount == 0)
                    return;
                if (!gvPromo.OptionsBehavior.Editable)
                    return;
                if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否删除", "询问", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    gvPromo.DeleteRow(gvPromo.FocusedRowHandle);
                }

            }
        }
        /// <summary>
        /// 当Add一行时给相关的数量赋默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvPromo_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // New rows start at 0 for quantity, discount and surcharge. checkPromoMathod rejects a
            // zero quantity or discount, so each added row must be filled in before saving.
            gvPromo.SetRowCellValue(e.RowHandle, "ConditionQuantity", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "Discount", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "Surcharge", 0);
        }
        /// <summary>
        /// 条件数量重复判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvPromo_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // A value already marked invalid is left alone. Otherwise IsExistsSameRecord checks
            // the edited text against the ConditionQuantity column, and a match marks the editor
            // invalid with the error text.
            if (!e.Valid)
                return;
            string str = Convert.ToString(e.Value);
            bool exist = Common.Utility.IsExistsSameRecord(this.dgPromo, this.gvPromo, "ConditionQuantity", str);
            if (exist)
            {
                e.Valid = false;
                e.ErrorText = "数量(条件)不能重复,请检查！";
            }
        }



        /// <summary>
        /// Opens the overlap dialog with the current bill ID and the SPromoExOverlap table of
        /// _DsMain, the same table that dgRepeat shows.
        /// </summary>
        private void btnRepeat_Click(object sender, EventArgs e)
        {
           
            FormGetOverlap frm = new FormGetOverlap(promoMainInfo1.SPromoID, _DsMain.Tables["SPromoExOverlap"]);
            frm.ShowDialog();

        }

        /// <summary>
        /// Only the discount-method page is guarded; without shop right the page change is
        /// cancelled with a message.
        /// </summary>
        private void tabControlDorvitec1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (e.Page.Equals(tabPromo))
            {
                if (!HaveCustomerRight)
                {
                    Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许查看!", "提示");
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// A left press arms resizing and records the anchor Y used by the move handler.
        /// </summary>
        private void tabControlDorvitec1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IsRestSize = true; //MouseDown时翻转变量值

                this.y = e.Y; //Y轴位置设置为鼠标指针位置
            }
        }
        private void tabControlDorvitec1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (IsRestSize) //是否启用Resize
                {
                    // A move is applied only while the new height stays above 25 and the new top
                    // stays below 50 pixels. For example, with height 140 at top 340, a press at Y
                    // 10 and a move to Y 4 give height 146 and top 334, so the control grows
                    // upward by 6.
                    if (25 < this.tabControlDorvitec1.Height + this.y - e.Y && this.tabControlDorvitec1.Location.Y + e.Y - this.y > 50)
                    {
                         this.tabControlDorvitec1.Height = this.tabControlDorvitec1.Height + (this.y - e.Y);

                         tabControlDorvitec1.Location.Offset(0, e.Y - y);
                         // X is set to 0 on every applied move, and Y shifts by the same amount
                         // the height grew, which keeps the bottom edge in place.
                         tabControlDorvitec1.Location = new System.Drawing.Point(0, tabControlDorvitec1.Location.Y + e.Y - y);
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
                // Releasing the left button disarms resizing until the next press.
                IsRestSize = false;//MouseUp时翻转变量值
            }
        }

        /// <summary>
        /// Disposes the component container, if one was created, before the base class disposes the
        /// form.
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
        /// Builds every control, sets their layout, wires the grid, tab, button and Load events to
        /// the handlers above, and fixes the tab-page order that CheckSaveData's page indexes rely
        /// on.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCustomer = new Dorvitec.Windows.LabelDorvitec();
            this.txtIsPostedTag = new Dorvitec.Windows.TextBoxDorvitec();
            this.promoMainInfo1 = new PromoMainInfo();
            this.gbxOptions = new Dorvitec.Windows.GroupBoxDorvitec();
            this.chkRestoreDpPrice = new DevExpress.XtraEditors.CheckEdit();
            this.rbBirthday = new Dorvitec.Windows.RadioButtonDorvitec();
            this.rbBirthMonth = new Dorvitec.Windows.RadioButtonDorvitec();
            this.chkOverlayAll = new DevExpress.XtraEditors.CheckEdit();
            this.chkManualOption = new DevExpress.XtraEditors.CheckEdit();
            this.promoOptions1 = new PromoOptions();
            this.tabControlDorvitec1 = new Dorvitec.Windows.TabControlDorvitec();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.promoCustomerCondition1 = new PromoCustomerCondition();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.promoGoodsCondition1 = new PromoGoodsCondition();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.promoGoodsCondition2 = new PromoGoodsCondition();
            this.tabPromo = new DevExpress.XtraTab.XtraTabPage();
            this.cboxDiscountOrder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cboxPrictType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chkSuitType = new Dorvitec.Windows.CheckBoxDorvitec();
            this.dgPromo = new Dorvitec.Windows.DataGridViewDorvitec();
            this.gvPromo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
            this.promoVIPCondition1 = new PromoVIPCondition();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.dgRepeat = new DevExpress.XtraGrid.GridControl();
            this.gvRepeat = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnRepeat = new DevExpress.XtraEditors.SimpleButton();
            this.txtIsCancelTag = new Dorvitec.Windows.TextBoxDorvitec();
            this.showDataControl1 = new ShowDataControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsPostedTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).BeginInit();
            this.gbxOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRestoreDpPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverlayAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkManualOption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDorvitec1)).BeginInit();
            this.tabControlDorvitec1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.tabPromo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboxDiscountOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboxPrictType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuitType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPromo)).BeginInit();
            this.xtraTabPage6.SuspendLayout();
            this.xtraTabPage5.SuspendLayout();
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
            this.lblCustomer.Size = new System.Drawing.Size(849, 20);
            this.lblCustomer.TabIndex = 5;
            this.lblCustomer.Text = "2 - 买满打折(按货品)";
            this.lblCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIsPostedTag
            // 
            this.txtIsPostedTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIsPostedTag.EditValue = "未审核";
            this.txtIsPostedTag.Enabled = false;
            this.txtIsPostedTag.Location = new System.Drawing.Point(762, 1);
            this.txtIsPostedTag.Name = "txtIsPostedTag";
            this.txtIsPostedTag.Properties.Appearance.BorderColor = System.Drawing.Color.Blue;
            this.txtIsPostedTag.Properties.Appearance.Font = new System.Drawing.Font("黑体", 12F);
            this.txtIsPostedTag.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.txtIsPostedTag.Properties.Appearance.Options.UseBorderColor = true;
            this.txtIsPostedTag.Properties.Appearance.Options.UseFont = true;
            this.txtIsPostedTag.Properties.Appearance.Options.UseForeColor = true;
            this.txtIsPostedTag.Properties.Appearance.Options.UseTextOptions = true;
            this.txtIsPostedTag.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtIsPostedTag.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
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
            this.promoMainInfo1.Size = new System.Drawing.Size(848, 230);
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
            this.gbxOptions.Controls.Add(this.chkRestoreDpPrice);
            this.gbxOptions.Controls.Add(this.rbBirthday);
            this.gbxOptions.Controls.Add(this.rbBirthMonth);
            this.gbxOptions.Controls.Add(this.chkOverlayAll);
            this.gbxOptions.Controls.Add(this.chkManualOption);
            this.gbxOptions.Controls.Add(this.promoOptions1);
            this.gbxOptions.Location = new System.Drawing.Point(3, 258);
            this.gbxOptions.Name = "gbxOptions";
            this.gbxOptions.Size = new System.Drawing.Size(840, 79);
            this.gbxOptions.TabIndex = 74;
            this.gbxOptions.Text = "促销选项";
            // 
            // chkRestoreDpPrice
            // 
            this.chkRestoreDpPrice.Location = new System.Drawing.Point(12, 49);
            this.chkRestoreDpPrice.Name = "chkRestoreDpPrice";
            this.chkRestoreDpPrice.Properties.Caption = "还原吊牌价";
            this.chkRestoreDpPrice.Size = new System.Drawing.Size(101, 19);
            this.chkRestoreDpPrice.TabIndex = 85;
            // 
            // rbBirthday
            // 
            this.rbBirthday.AutoSize = true;
            this.rbBirthday.Location = new System.Drawing.Point(766, 29);
            this.rbBirthday.Name = "rbBirthday";
            this.rbBirthday.Size = new System.Drawing.Size(73, 18);
            this.rbBirthday.TabIndex = 83;
            this.rbBirthday.Text = "生日当日";
            this.rbBirthday.UseVisualStyleBackColor = true;
            // 
            // rbBirthMonth
            // 
            this.rbBirthMonth.AutoSize = true;
            this.rbBirthMonth.Location = new System.Drawing.Point(693, 29);
            this.rbBirthMonth.Name = "rbBirthMonth";
            this.rbBirthMonth.Size = new System.Drawing.Size(73, 18);
            this.rbBirthMonth.TabIndex = 83;
            this.rbBirthMonth.Text = "生日当月";
            this.rbBirthMonth.UseVisualStyleBackColor = true;
            // 
            // chkOverlayAll
            // 
            this.chkOverlayAll.Location = new System.Drawing.Point(617, 28);
            this.chkOverlayAll.Name = "chkOverlayAll";
            this.chkOverlayAll.Properties.Caption = "叠加全部";
            this.chkOverlayAll.Size = new System.Drawing.Size(75, 19);
            this.chkOverlayAll.TabIndex = 82;
            // 
            // chkManualOption
            // 
            this.chkManualOption.Location = new System.Drawing.Point(546, 28);
            this.chkManualOption.Name = "chkManualOption";
            this.chkManualOption.Properties.Caption = "手动激活";
            this.chkManualOption.Size = new System.Drawing.Size(75, 19);
            this.chkManualOption.TabIndex = 79;
            // 
            // promoOptions1
            // 
            this.promoOptions1.CantExchange = false;
            this.promoOptions1.CantUseValueCard = false;
            this.promoOptions1.Language = "A";
            this.promoOptions1.Location = new System.Drawing.Point(6, 25);
            this.promoOptions1.Name = "promoOptions1";
            this.promoOptions1.OnlyVip = false;
            this.promoOptions1.ReturnID = 0;
            this.promoOptions1.ReturnMessage = "没有数据";
            this.promoOptions1.Size = new System.Drawing.Size(534, 24);
            this.promoOptions1.TabIndex = 76;
            this.promoOptions1.VipNotDiscount = false;
            this.promoOptions1.VipNotIntegral = false;
            // 
            // tabControlDorvitec1
            // 
            this.tabControlDorvitec1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlDorvitec1.Location = new System.Drawing.Point(4, 340);
            this.tabControlDorvitec1.Margin = new System.Windows.Forms.Padding(1);
            this.tabControlDorvitec1.Name = "tabControlDorvitec1";
            this.tabControlDorvitec1.SelectedTabPage = this.xtraTabPage1;
            this.tabControlDorvitec1.Size = new System.Drawing.Size(845, 140);
            this.tabControlDorvitec1.TabIndex = 75;
            this.tabControlDorvitec1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.tabPromo,
            this.xtraTabPage6,
            this.xtraTabPage5});
            this.tabControlDorvitec1.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabControlDorvitec1_SelectedPageChanging);
            this.tabControlDorvitec1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControlDorvitec1_MouseDown);
            this.tabControlDorvitec1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabControlDorvitec1_MouseMove);
            this.tabControlDorvitec1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabControlDorvitec1_MouseUp);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.promoCustomerCondition1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(839, 111);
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
            this.promoCustomerCondition1.Size = new System.Drawing.Size(839, 111);
            this.promoCustomerCondition1.TabIndex = 0;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.promoGoodsCondition1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(839, 82);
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
            this.promoGoodsCondition1.Size = new System.Drawing.Size(839, 82);
            this.promoGoodsCondition1.TabIndex = 0;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.promoGoodsCondition2);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(839, 82);
            this.xtraTabPage3.Text = "&3.促销货品内容";
            // 
            // promoGoodsCondition2
            // 
            this.promoGoodsCondition2.DataSource = null;
            this.promoGoodsCondition2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.promoGoodsCondition2.GroupType = 1;
            this.promoGoodsCondition2.GroupVisible = true;
            this.promoGoodsCondition2.Language = "A";
            this.promoGoodsCondition2.Location = new System.Drawing.Point(0, 0);
            this.promoGoodsCondition2.Name = "promoGoodsCondition2";
            this.promoGoodsCondition2.ReturnID = 0;
            this.promoGoodsCondition2.ReturnMessage = "没有数据";
            this.promoGoodsCondition2.Size = new System.Drawing.Size(839, 82);
            this.promoGoodsCondition2.TabIndex = 0;
            // 
            // tabPromo
            // 
            this.tabPromo.Controls.Add(this.cboxDiscountOrder);
            this.tabPromo.Controls.Add(this.labelControl2);
            this.tabPromo.Controls.Add(this.cboxPrictType);
            this.tabPromo.Controls.Add(this.labelControl1);
            this.tabPromo.Controls.Add(this.chkSuitType);
            this.tabPromo.Controls.Add(this.dgPromo);
            this.tabPromo.Name = "tabPromo";
            this.tabPromo.Size = new System.Drawing.Size(839, 82);
            this.tabPromo.Text = "&4.促销方式";
            // 
            // cboxDiscountOrder
            // 
            this.cboxDiscountOrder.Location = new System.Drawing.Point(404, 0);
            this.cboxDiscountOrder.Name = "cboxDiscountOrder";
            this.cboxDiscountOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboxDiscountOrder.Properties.Items.AddRange(new object[] {
            "",
            "1 - 从低到高"});
            this.cboxDiscountOrder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboxDiscountOrder.Size = new System.Drawing.Size(175, 20);
            this.cboxDiscountOrder.TabIndex = 21;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(326, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(72, 14);
            this.labelControl2.TabIndex = 20;
            this.labelControl2.Text = "折扣计算顺序";
            // 
            // cboxPrictType
            // 
            this.cboxPrictType.Location = new System.Drawing.Point(176, 0);
            this.cboxPrictType.Name = "cboxPrictType";
            this.cboxPrictType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboxPrictType.Properties.Items.AddRange(new object[] {
            "0 - 折让价",
            "1 - 吊牌价"});
            this.cboxPrictType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboxPrictType.Size = new System.Drawing.Size(109, 20);
            this.cboxPrictType.TabIndex = 19;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(98, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 14);
            this.labelControl1.TabIndex = 18;
            this.labelControl1.Text = "价格计算类型";
            // 
            // chkSuitType
            // 
            this.chkSuitType.Location = new System.Drawing.Point(5, 0);
            this.chkSuitType.Name = "chkSuitType";
            this.chkSuitType.Properties.Caption = "套件方式";
            this.chkSuitType.Size = new System.Drawing.Size(75, 19);
            this.chkSuitType.TabIndex = 14;
            // 
            // dgPromo
            // 
            this.dgPromo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgPromo.Location = new System.Drawing.Point(0, 20);
            this.dgPromo.MainView = this.gvPromo;
            this.dgPromo.Name = "dgPromo";
            this.dgPromo.Size = new System.Drawing.Size(839, 62);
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
            this.gvPromo.OptionsBehavior.FocusLeaveOnTab = true;
            this.gvPromo.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvPromo.OptionsView.ShowGroupPanel = false;
            this.gvPromo.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gvPromo_InitNewRow);
            this.gvPromo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvPromo_KeyDown);
            this.gvPromo.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gvPromo_ValidatingEditor);
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.promoVIPCondition1);
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.Size = new System.Drawing.Size(839, 82);
            this.xtraTabPage6.Text = "&5.促销会员";
            // 
            // promoVIPCondition1
            // 
            this.promoVIPCondition1.DataSource = null;
            this.promoVIPCondition1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.promoVIPCondition1.Location = new System.Drawing.Point(0, 0);
            this.promoVIPCondition1.Name = "promoVIPCondition1";
            this.promoVIPCondition1.Size = new System.Drawing.Size(839, 82);
            this.promoVIPCondition1.TabIndex = 1;
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.dgRepeat);
            this.xtraTabPage5.Controls.Add(this.btnRepeat);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(839, 82);
            this.xtraTabPage5.Text = "叠加";
            // 
            // dgRepeat
            // 
            this.dgRepeat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgRepeat.Location = new System.Drawing.Point(3, 29);
            this.dgRepeat.MainView = this.gvRepeat;
            this.dgRepeat.Name = "dgRepeat";
            this.dgRepeat.Size = new System.Drawing.Size(833, 50);
            this.dgRepeat.TabIndex = 3;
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
            this.btnRepeat.TabIndex = 2;
            this.btnRepeat.Text = "叠加";
            this.btnRepeat.Click += new System.EventHandler(this.btnRepeat_Click);
            // 
            // txtIsCancelTag
            // 
            this.txtIsCancelTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIsCancelTag.EditValue = "未取消";
            this.txtIsCancelTag.Enabled = false;
            this.txtIsCancelTag.Location = new System.Drawing.Point(693, 1);
            this.txtIsCancelTag.Name = "txtIsCancelTag";
            this.txtIsCancelTag.Properties.Appearance.BorderColor = System.Drawing.Color.Blue;
            this.txtIsCancelTag.Properties.Appearance.Font = new System.Drawing.Font("黑体", 12F);
            this.txtIsCancelTag.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.txtIsCancelTag.Properties.Appearance.Options.UseBorderColor = true;
            this.txtIsCancelTag.Properties.Appearance.Options.UseFont = true;
            this.txtIsCancelTag.Properties.Appearance.Options.UseForeColor = true;
            this.txtIsCancelTag.Properties.Appearance.Options.UseTextOptions = true;
            this.txtIsCancelTag.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtIsCancelTag.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.txtIsCancelTag.Size = new System.Drawing.Size(63, 22);
            this.txtIsCancelTag.TabIndex = 76;
            // 
            // showDataControl1
            // 
            this.showDataControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.showDataControl1.Language = "A";
            this.showDataControl1.Location = new System.Drawing.Point(3, 485);
            this.showDataControl1.Name = "showDataControl1";
            this.showDataControl1.ReturnID = 0;
            this.showDataControl1.ReturnMessage = "没有数据";
            this.showDataControl1.Size = new System.Drawing.Size(843, 38);
            this.showDataControl1.TabIndex = 77;
            // 
            // FormPromotions2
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
            this.Name = "FormPromotions2";
            this.Size = new System.Drawing.Size(849, 528);
            this.Load += new System.EventHandler(this.FormPromotions2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtIsPostedTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).EndInit();
            this.gbxOptions.ResumeLayout(false);
            this.gbxOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRestoreDpPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverlayAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkManualOption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDorvitec1)).EndInit();
            this.tabControlDorvitec1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            this.tabPromo.ResumeLayout(false);
            this.tabPromo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboxDiscountOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboxPrictType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuitType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPromo)).EndInit();
            this.xtraTabPage6.ResumeLayout(false);
            this.xtraTabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRepeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRepeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsCancelTag.Properties)).EndInit();
            this.ResumeLayout(false);

        }

    }

}
