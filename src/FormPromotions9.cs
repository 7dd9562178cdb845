/*
 * Edits a VIP birthday promotion bill of promotion type "9". A bill's DataSet is loaded from
 * SPromoEx, and its tables and name/value option rows are spread across the main-info, shop,
 * goods-condition, goods-content and quantity-tier controls. On save, the control values are
 * written back into that same DataSet before it goes to SPromoEx.Save. ButtonsClick acts on the
 * right-hand toolbar's buttons: Add and Modify set _BillState and turn editing on, Save validates,
 * stores and reloads, and Post, Cancel and Delete act on _BillID after a shop-right check.
 * _DsMain, _BillID, _BillState, _IsPosted, _IsCancel and HaveCustomerRight are the shared state,
 * and DisplayData must run before any save or check because those read tables straight from
 * _DsMain.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using Regent.Common;
using Regent.Generic;
using Regent.Generic.WsRegentGeneric;
using Regent.Generic.WsRegentModule;
using Regent.Windows;
using Regent.Pos;
using Torvoza.Fgs.Agent;
using static Torvoza.Eip.BusinessCommon;
using TalviNo.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Imaging;
using DevExpress.XtraTab;


namespace RentaNor
{
    public partial class FormPromotions9 : AreaWorkBase
    {
        public static AreaWorkBase MyAreaWorkBase = null;
        /// <summary>
        /// Module key passed to both toolbars built in LoadThisWorkToFrame.
        /// </summary>
        private const string ModuleID = "SpromoVipBirthDay";


        /// <summary>
        /// Written into the header row on every save and used as the type filter of the search
        /// dialog, so every bill this form saves or finds is of this type.
        /// </summary>
        private const string SPromoTypeID = "9";
        private Customer[] _Customers = null;
        /// <summary>
        /// Top lookup toolbar; SetControlStatus disables it while the editors are enabled and
        /// enables it again when editing ends.
        /// </summary>
        private LookupGridTools _FindTools = null;
        /// <summary>
        /// Number of the bill on screen. It is set by Display, Add, Save, Copy and the Load
        /// handler, and Delete, Post and Cancel send it to the service. SetBillData also stamps it
        /// into every option row.
        /// </summary>
        private string _BillID = "";
        private WebServiceRegentGeneric wsRegentGeneric = new WebServiceRegentGeneric();
        /// <summary>
        /// Set from the header row in DisplayData and reset by ClearUI; after a reload it is pushed
        /// to the right toolbar so the right buttons are shown.
        /// </summary>
        private bool _IsPosted = false;
        private bool _IsCancel = false;
        private DataSet _MasterData = new DataSet(); 
        /// <summary>
        /// DataSet returned by SPromoEx.SelectByID. The sub-controls and grids are bound to its
        /// tables, so their edits change this object in place, and Save sends it as a whole. It
        /// stays null until the first DisplayData.
        /// </summary>
        private DataSet _DsMain = null;
        //控制店铺权限使用,如果有权限HaveCustomerRight=true,否则HaveCustomerRight=false
        private bool HaveCustomerRight = true;
        /// <summary>
        /// Mouse Y, in tab-control coordinates, captured on left press; MouseMove uses it as the
        /// drag reference.
        /// </summary>
        private int y;
        /// <summary>
        /// Bill number handed to the second constructor; the Load handler opens that bill when it
        /// is not empty.
        /// </summary>
        private string _handleBill = "";
        /// <summary>
        /// True only between a left press and a left release on the tab control; MouseMove resizes
        /// only while it is set.
        /// </summary>
        private bool IsRestSize = false;

        /// <summary>
        /// 对象构造器
        /// </summary>
        /// <param name="parentForm">父窗体</param>
        public FormPromotions9(FormConsoleBase parentForm)
        {
            // The order matters: SetControlStatus writes to _FindTools, which LoadThisWorkToFrame
            // creates, so swapping the last two calls would hit a null reference.
            InitializeComponent();
            MainConsole = parentForm;
            LoadThisWorkToFrame();
            SetControlStatus(false);
        }

        /// <summary>
        /// 对象构造器
        /// </summary>
        /// <param name="parentForm">父窗体</param>
        /// <param name="handleBill">处理单号</param>
        public FormPromotions9(FormConsoleBase parentForm, string handleBill)
        {
            // Only stored here; the bill is displayed later in the Load handler, once the form has
            // been created.
            _handleBill = handleBill;
            InitializeComponent();
            MainConsole = parentForm;
            LoadThisWorkToFrame();
            SetControlStatus(false);
        }
        /// <summary>
        /// 加载当前模块到主窗体
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            DevExpress.Utils.WaitDialogForm dlg = null;
            try
            {
                #region 建立工具栏

                // The language is taken from the console before the toolbars are built, so they
                // are created with it already set.
                Language = MainConsole.globalRegent.LanguageID;

                ClearWorkTools();

                // The lookup toolbar's FocusedRowChanged event is used here as the trigger for the
                // search dialog, not for showing a bill; bills are shown through the "Display"
                // button case.
                _FindTools = new LookupGridTools(this, ModuleID);
                _FindTools.WorkType = ShopWorkType.BirthVipSuperposePromotions;
                this[ToolsPosition.Top] = _FindTools;
                _FindTools.FocusedRowChanged += new EventHandler<ObjectEventArgs>(LookupGridTools_FocusedRowChanged);


                // The right toolbar hides export, import, print and barcode, always offers copy,
                // and shows cancel only when the user holds the "SpromoExUndoAction" module right.
                this[ToolsPosition.Right] = new ShopButtonTools(this, ModuleID);
                (this[ToolsPosition.Right] as ShopButtonTools).ShowExportButton = false;
                (this[ToolsPosition.Right] as ShopButtonTools).ShowImportButton = false;
                (this[ToolsPosition.Right] as ShopButtonTools).ShowPrintButton = false;
                (this[ToolsPosition.Right] as ShopButtonTools).ShowBarcodeButton = false;
                (this[ToolsPosition.Right] as ShopButtonTools).ShowCancelButton = GlobalRegent.GlobalRegentObject.RightListObject.IsHaveModuleRight("SpromoExUndoAction");
                (this[ToolsPosition.Right] as ShopButtonTools).ShowCopyButton = true;
                // Called after both toolbar slots are filled, so it receives the finished top and
                // right tools.
                LoadWorkTools();


                #endregion

            }
            catch (Exception oe)
            {
                // Any exception while building the toolbars is shown and then swallowed, so the
                // form still opens, possibly without some of its tools.
                ExceptionManager.ShowMessage(oe.Message, Text, oe.ToString());
            }
            finally
            {
                if (dlg != null)
                    dlg.Close();
                dlg = null;
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LookupGridTools_FocusedRowChanged(object sender, ObjectEventArgs e)
        {
            // Search dialog limited to this promotion type through Type.
            FindPromo findPromo=new FindPromo(MainConsole.globalRegent);
            findPromo.Type=SPromoTypeID;
            if (findPromo.ShowDialog() == DialogResult.OK)
            {

                // Only on OK are the matches fetched. The lookup grid's own table is emptied
                // first, so earlier results don't pile up; Cancel leaves the current list
                // untouched.
                DataTable dt = SPromoEx.Find(findPromo.FilterTable);
                DataTable table = _FindTools.DataSource;
                table.Rows.Clear();
                foreach (DataRow theRow in dt.Rows)
                {
                    DataRow newRow = table.NewRow();
                    newRow["Bill"] = theRow["SPromoID"];
                    newRow["Posted"] = theRow["Posted"];
                    // Dates are turned into yyyy-MM-dd text. Convert.ToDateTime throws on DBNull,
                    // so a row with an empty date would end the copy with an exception.
                    newRow["Date"] = Convert.ToDateTime(theRow["SPromo_Date"]).ToString("yyyy-MM-dd");
                    newRow["Remark"] = theRow["Remark"];
                    newRow["Description"] = theRow["Description"];
                    newRow["SPromoTypeName"] = theRow["SPromoTypeName"];
                    newRow["Cancel"] = theRow["Cancel"];
                    newRow["TakeEffectDate"] = Convert.ToDateTime(theRow["TakeEffectDate"]).ToString("yyyy-MM-dd");
                    newRow["LapseDate"] = Convert.ToDateTime(theRow["LapseDate"]).ToString("yyyy-MM-dd");
                    table.Rows.Add(newRow);
                }
                // The same table is assigned back so the toolbar picks up the refilled rows.
                _FindTools.DataSource = table;
            }
        }

        /// <summary>
        /// Wired to this form's Load event. DisplayData("") runs first so _DsMain exists with its
        /// table schemas bound to the grids, because GridSetting can only find columns by name once
        /// a DataSource is set. ClearUI then blanks the screen.
        /// </summary>
        private void FormPromotions8_Load(object sender, EventArgs e)
        {
            DisplayData("");
            GridSetting();
            ClearUI();
            SetControlStatus(false);
            // With a bill number from the constructor, that bill is shown read-only and the
            // toolbar is set to its normal state, carrying the posted flag; _BillState is not
            // changed here.
            if (_handleBill != "")
            {
                _BillID = _handleBill;
                DisplayData(_handleBill);
                (this[ToolsPosition.Right] as ShopButtonTools).IsPosted=_IsPosted;
                (this[ToolsPosition.Right] as ShopButtonTools).SetButtons("NormalState");
            }
        }

        /// <summary>
        /// 清空界面数据
        /// </summary>
        private void ClearUI()
        {
            chkBirthdayMonth.Checked = chkBirthdayDay.Checked = false;
            txtBirthdayMax.Text = "";

            // Each sub-control clears its own view; the option editors of this form are reset
            // field by field around it.
            promoMainInfo1.Reset();
            
            promoCustomerCondition1.Reset();
            promoGoodsCondition1.Reset();
            promoGoodsCondition2.Reset();
            showDataControl1.Reset();

            
            // Only the overlap and tier tables are emptied here directly. The null guard covers a
            // call made before any bill was loaded.
            if (_DsMain != null)
            {
                _DsMain.Tables["SPromoExOverlap"].Rows.Clear();
                _DsMain.Tables["SPromoExSpType9"].Rows.Clear();
            }
            _IsPosted = false; 
            _IsCancel = false;

            // Index 0 picks the first listed entry of each combo, which is also what SetBillData
            // will save unless the user changes it.
            cboxPrictType.SelectedIndex = 0;
            cboxPrictWay.SelectedIndex = 0;
            cboPromoType.SelectedIndex = 0;
            chkOverlayAll.Checked = false;
            chkSuperposeDiscountTicket.Checked = false;

            // Status tags return to their unposted and uncancelled blue look.
            txtIsPostedTag.Text = "未审核";
            txtIsPostedTag.ForeColor = Color.Blue;
            txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;

            txtIsCancelTag.Text = "未取消";
            txtIsCancelTag.ForeColor = Color.Blue;
            txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;
        }

        /// <summary>
        /// 设置控件的启用状态
        /// </summary>
        /// <param name="enabled"></param>
        private void SetControlStatus(bool enabled)
        {
            
            // One chained assignment turns all three birthday editors on or off together.
            txtBirthdayMax.Enabled= chkBirthdayDay.Enabled = chkBirthdayMonth.Enabled = enabled;
            promoMainInfo1.Enabled = enabled; ;//促销主要信息
            promoCustomerCondition1.SetControlStatus(enabled); ;//促销主店铺
            promoGoodsCondition1.SetControlStatus(enabled); ;//促销货品条件
            promoGoodsCondition2.SetControlStatus(enabled);//促销货品内容

            // The tier grid becomes read-only together with the other editors, which also disables
            // the Down and Delete keys in gvPromo_KeyDown.
            gvPromo.OptionsBehavior.Editable = enabled;//促销方式属性
            chkLoopCalculate.Enabled = enabled;

            cboxPrictType.Enabled = enabled;
            cboxPrictWay.Enabled = enabled;
            cboPromoType.Enabled = enabled;
            chkOverlayAll.Enabled = enabled;
            chkSuperposeDiscountTicket.Enabled = enabled;
            // The overlap button depends on _BillState at the time of the call. Callers set
            // _BillState before calling, as Modify and Save do, so the button is on only while an
            // existing bill is being modified.
            if (_BillState == ObjectState.Update)
            {
                btnRepeat.Enabled = true;
            }
            else
            {
                btnRepeat.Enabled = false;
            }
            // The lookup toolbar is the inverse of the editors: browsing bills is possible only
            // while nothing is being edited.
            _FindTools.Enabled = !enabled;
        }


        /// <summary>
        /// 保存事件
        /// </summary>
        /// <returns></returns>
        private bool ButtionSaveMethod()
        {


            // A failed check returns false, and ButtonsClick then keeps the form in edit mode with
            // the user's input intact.
            if (!CheckSaveData()) return false;
            // Header and option rows are rebuilt from the controls; the shop, goods and tier
            // tables already hold the edits through their bindings.
            SetBillData(_DsMain);
            bool Update = false; ;
            // Modify leads to an update and Add to an insert; any other state would also save as
            // an insert.
            if (_BillState == ObjectState.Update)
                Update = true;

            // The shop table is copied because a DataTable can belong to only one DataSet, and
            // adding the original to dsTemp would throw.
            DataTable  customerTable = _DsMain.Tables["SPromoExCustomer"].Copy();
            DataSet dsTemp = new DataSet();
            dsTemp.Tables.Add(customerTable);

            // The right check runs on the shop rows about to be saved, not on a stored bill id, so
            // shops added in this edit are included.
            if(!SPromoEx.CheckCustomerRight(MainConsole.globalRegent.UserID,dsTemp)){
                Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
                return false;
            }

            // Save returns the bill number it used; it is kept as _BillID and shown in main info,
            // and DisplayData reloads _DsMain from the stored bill.
            _BillID = SPromoEx.Save(_DsMain, Update, promoMainInfo1.SPromoID, MainConsole.globalRegent.UserID);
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
            // Date type 2 needs at least one year, one month and one day row; other date types
            // skip these three checks.
            if (promoMainInfo1.SpDateType == 2)
            {
                if (!promoMainInfo1.YearDataSource.IsHasRow())
                {
                    Utility.ShowMessage("请选择促销年份", "数据检查");
                    return false;
                }
                if (!promoMainInfo1.MonthDataSource.IsHasRow())
                {
                    Utility.ShowMessage("请选择促销月份", "数据检查");
                    return false;
                }
                if (!promoMainInfo1.DayDataSource.IsHasRow())
                {
                    Utility.ShowMessage("请选择促销日期", "数据检查");
                    return false;
                }
            }
            // Equal effective and expiry dates pass; only an expiry earlier than the effective
            // date is rejected.
            if (promoMainInfo1.TakeEffectDate > promoMainInfo1.LapseDate)
            {
                Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }

            // At least one of the two birthday options must be ticked.
            if (!chkBirthdayDay.Checked && !chkBirthdayMonth.Checked)
            {
                Utility.ShowMessage("‘生日当月’或‘生日当日’必须设置一个", "数据检查");
                return false;
            }

            // The balance discount must be in (0, 1]: for example 0.85 and 1 pass, while 0, -0.1
            // and 1.2 fail.
            if (promoMainInfo1.BalanceDiscount > 1 || promoMainInfo1.BalanceDiscount <= 0)//商品额折扣
            {
                Utility.ShowMessage("商场额计算折扣要大于0并且不能大于1", "数据检查");
                return false;
            }
            if (promoMainInfo1.Priority == "")
            {
                Utility.ShowMessage("优先级必须设置", "数据检查");
                return false;
            }


            
            
            // The tier check is a hard rule with no override; on failure the promo-method tab
            // (index 3) is brought forward.
            if (!checkPromoMathod())
            {
                Utility.ShowMessage("请设置数量条件价格", "数据检查");
                tabControlRegent1.SelectedTabPageIndex = 3;
                return false;

            }
            // With no shops, agent mode refuses outright, while other modes let the user confirm a
            // promotion for all shops or go back to tab 0.
            if (!checkCustomer())
            {

                if (!GlobalRegent.IsAgentMode)
                {
                    if (Utility.ShowMessage("没有选择促销店铺，是否按所有店铺进行促销?",
                        "询问",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.No)
                    {
                        tabControlRegent1.SelectedTabPageIndex = 0;
                        return false;
                    }
                }
                else
                {
                    Utility.ShowMessage("请选择促销店铺","");
                    tabControlRegent1.SelectedTabPageIndex = 0;
                    return false;
                }
            }



            // No goods condition rows can be accepted as "all goods"; answering No returns to tab
            // 1.
            if (!checkGoodsCondition())
            {

                if (Utility.ShowMessage("没有选择促销货品条件，是否按所有货品进行促销?",
                   "询问",
                   MessageBoxButtons.YesNo,
                   MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlRegent1.SelectedTabPageIndex = 1;
                    return false;
                }
            }


            // Same choice for goods content; answering No returns to tab 2.
            if (!checkGoodsContent())
            {
                
                    if (Utility.ShowMessage("没有选择促销货品内容，是否按所有货品内容促销?",
                      "询问",
                      MessageBoxButtons.YesNo,
                      MessageBoxIcon.Question) == DialogResult.No)
                    {
                        tabControlRegent1.SelectedTabPageIndex = 2;
                        return false;
                    }
                }

            

            return true;
        }



        /// <summary>
        /// 检查是否设置了促销方式
        /// </summary>
        /// <returns></returns>
        private bool checkPromoMathod()
        {
            // The grid's DataSource is the SPromoExSpType9 table bound in DisplayData; a table
            // without rows fails the check.
            DataTable dt = (DataTable)dgPromo.DataSource;
            if (!dt.IsHasRow())
                return false;
            else
            {
                decimal quantity = 0;
                decimal discount = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    // Deleted rows are skipped because reading fields of a deleted DataRow throws.
                    if (dr.RowState == DataRowState.Deleted)
                        continue;
                    quantity = dr["ConditionQuantity"].ConvertToDecimal();
                    discount=dr["Discount"].ConvertToDecimal();
                    // Every live tier needs a nonzero quantity and discount. With rows (2, 0.9)
                    // and (3, 0) the second row makes the check fail, and a row added with the key
                    // and never filled in also fails, since InitNewRow starts quantity at 0.
                    if (quantity == 0 || discount == 0)
                        return false;
                    
                }
                return true;
            }

        }

        /// <summary>
        /// 检查是否设置了促销店铺是否有店铺
        /// </summary>
        /// <returns></returns>
        private bool checkCustomer()
        {
            // This and the two checks below read tables of _DsMain that the bound sub-controls
            // edit, so they reflect the user's unsaved changes.
            DataTable dt = _DsMain.Tables["SPromoExCustomer"];
            if (!dt.IsHasRow())
                return false;
            else
                return true;
        }

        /// <summary>
        /// 检查是否设置了促销货品条件
        /// </summary>
        /// <returns></returns>
        private bool checkGoodsCondition()
        {
            DataTable dt = _DsMain.Tables["SPromoExGoodsCondition"];
            if (!dt.IsHasRow())
                return false;
            else
                return true;
        }

        /// <summary>
        /// 检查是否设置了促销货品内容
        /// </summary>
        /// <returns></returns>
        private bool checkGoodsContent()
        {
            DataTable dt = _DsMain.Tables["SPromoExGoodsContent"];
            if (!dt.IsHasRow())
                return false;
            else
                return true;
        }

        /// <summary>
        /// 设置单据数据
        /// </summary>
        /// <param name="ds"></param>
        private void SetBillData(DataSet ds)
        {

            // The header table is rebuilt as a single new row on each save, so it never holds more
            // than one row.
            ds.Tables["SPromoEx"].Rows.Clear();
            DataRow r = ds.Tables["SPromoEx"].NewRow();
            ds.Tables["SPromoEx"].Rows.Add(r);
            r["SPromoID"] = this.promoMainInfo1.SPromoID;
            r["Description"] = this.promoMainInfo1.Description;
            r["Manual_ID"] = this.promoMainInfo1.Manual_ID;
            r["Remark"] = promoMainInfo1.Remark;
            r["SPromo_Date"] = promoMainInfo1.SPromo_Date;
            r["TakeEffectDate"] = promoMainInfo1.TakeEffectDate;
            r["LapseDate"] = promoMainInfo1.LapseDate;
            // The type id is the form's constant, and the channel comes from the global settings
            // rather than from the screen.
            r["SPromoTypeID"] = SPromoTypeID;
            r["BalanceDiscount"] = promoMainInfo1.BalanceDiscount;
            r["ChannelID"] = GlobalRegent.ChannelID;
            r["Priority"] = promoMainInfo1.Priority;
            r["Exclusive"] = promoMainInfo1.Exclusive;

            // The option table is emptied and refilled on every save: four flag rows, the bill
            // count, the three combo indexes and the three group or date types, eleven name/value
            // rows in all.
            ds.Tables["SPromoExProp"].Rows.Clear();

            // opts and optNames are parallel arrays matched by index; adding an option means
            // adding to both at the same position. Flags are stored as "1" or "0".
            bool[] opts = new bool[] { chkBirthdayMonth.Checked,chkBirthdayDay.Checked,chkOverlayAll.Checked,chkSuperposeDiscountTicket.Checked};
            string[] optNames = new string[] { "BirthdayMonth", "BirthdayDay", "OverlayAll","SuperposeDiscountTicket"};

            for (int j = 0; j < opts.Length; j++)
            {
                DataRow d = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(d);
                // Option rows carry _BillID, which after Add is the same number shown in main
                // info.
                d["SPromoID"] = _BillID;
                d["Name"] = optNames[j];
                d["Value"] = opts[j] ? "1" : "0";
            }

            DataRow d1 = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(d1);
            d1["SPromoID"] = _BillID;
            d1["Name"] = "BirthDayBillCount";
            // The text is stored as typed, with no numeric check, so an empty box is saved as an
            // empty value.
            d1["Value"] = txtBirthdayMax.Text;

            d1 = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(d1);
            d1["SPromoID"] = _BillID;
            d1["Name"] = "PriceType";
            // Combo positions are stored as ints (0 or 1), matching the order of the designer's
            // item lists; reordering those items would change the meaning of stored bills.
            d1["Value"] = cboxPrictType.SelectedIndex;

            d1 = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(d1);
            d1["SPromoID"] = _BillID;
            d1["Name"] = "PriceWay";
            d1["Value"] = cboxPrictWay.SelectedIndex;

            d1 = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(d1);
            d1["SPromoID"] = _BillID;
            d1["Name"] = "PromoType";
            d1["Value"] = cboPromoType.SelectedIndex;

            // A second pair of parallel arrays, holding integer options taken from the
            // sub-controls.
            int[] opts1 = new int[] { promoMainInfo1.SpDateType,promoGoodsCondition1.GroupType, promoGoodsCondition2.GroupType };
            string[] optsName = new string[] { "SpDateType","GoodsConditionGroupType", "GoodsContentGroupType" };
            for (int j = 0; j < opts1.Length; j++)
            {
                DataRow d = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(d);
                d["SPromoID"] = _BillID;
                d["Name"] = optsName[j];
                d["Value"] = opts1[j];
            }
        }

        /// <summary>
        /// 显示单据
        /// </summary>
        /// <param name="id">单号</param>
        private void DisplayData(string id)
        {
            // An empty id still returns the DataSet with all its tables, which the Load handler
            // relies on for the grid schemas.
            _DsMain = SPromoEx.SelectByID(id);

            // Every display starts on the first tab.
            if (this.tabControlRegent1.SelectedTabPageIndex !=0)
            {
                tabControlRegent1.SelectedTabPageIndex = 0;
            }
            // The shop right is worked out again for each bill shown; it gates Delete, Post,
            // Cancel and the promo-method tab.
            HaveCustomerRight = SPromoEx.CheckCustomerRight(MainConsole.globalRegent.UserID, id);


            // Tables[0] is taken as the header table. With a row, main info and the posted and
            // cancel flags come from it; with none, ClearUI blanks the screen and resets both
            // flags.
            if (_DsMain.Tables[0].Rows.Count > 0)
            {
                DataRow dr = _DsMain.Tables[0].Rows[0];
                
                string spromoTypeID = dr["SPromoTypeID"].ConvertToString();

                promoMainInfo1.SPromoExTypeID = spromoTypeID.GetSPromoExTypeByID();
                promoMainInfo1.SPromoID = dr["SPromoID"].ConvertToString();
                promoMainInfo1.Description = dr["Description"].ConvertToString();
                promoMainInfo1.Manual_ID = dr["Manual_ID"].ConvertToString();
                promoMainInfo1.Remark = dr["Remark"].ConvertToString();
                promoMainInfo1.SPromo_Date = Convert.ToDateTime(dr["SPromo_Date"]);
                promoMainInfo1.TakeEffectDate = Convert.ToDateTime(dr["TakeEffectDate"]);
                promoMainInfo1.LapseDate = Convert.ToDateTime(dr["LapseDate"]);
                promoMainInfo1.BalanceDiscount = dr["BalanceDiscount"].ConvertToDecimal();
                promoMainInfo1.Exclusive = dr["Exclusive"].ConvertToBoolean();
                promoMainInfo1.Priority = dr["Priority"].ConvertToString();
                _IsPosted = dr["Posted"].ConvertToBoolean();
                _IsCancel = dr["Cancel"].ConvertToBoolean();
                // Fills the bottom strip from the header row; it is not updated when no row is
                // found.
                Utility.ShowOperator(showDataControl1, dr);
            }
            else
            {
                ClearUI();
            }
            

            // Runs whether or not a header row exists, so the type text shown is always the
            // console's caption, replacing the value set from the row above.
            promoMainInfo1.SPromoExTypeID = MainConsole.Text;
            promoMainInfo1.YearDataSource = _DsMain.Tables["SPromoExYear"];
            promoMainInfo1.MonthDataSource = _DsMain.Tables["SPromoExMonth"];
            promoMainInfo1.DayDataSource = _DsMain.Tables["SPromoExDay"];
            promoMainInfo1.WeekDataSource  = _DsMain.Tables["SPromoExWeek"];
            promoMainInfo1.TimeDataSource = _DsMain.Tables["SPromoExTime"];
            // Options are looked up by name in the name/value table, using the same names
            // SetBillData writes.
            promoMainInfo1.SpDateType = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SpDateType").ConvertToInt();

            chkBirthdayMonth.Checked = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "BirthdayMonth").ConvertToBoolean();
            chkBirthdayDay.Checked = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "BirthdayDay").ConvertToBoolean();
            txtBirthdayMax.Text=Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "BirthDayBillCount").ConvertToString();
            chkLoopCalculate.Checked = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "LoopCalculate").ConvertToBoolean();
         
            cboxPrictType.SelectedIndex= Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "PriceType").ConvertToInt();
            cboxPrictWay.SelectedIndex = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "PriceWay").ConvertToInt();
            cboPromoType.SelectedIndex = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "PromoType").ConvertToInt();
            chkOverlayAll.Checked = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OverlayAll").ConvertToBoolean();
            chkSuperposeDiscountTicket.Checked = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SuperposeDiscountTicket").ConvertToBoolean();

            // The controls are bound to _DsMain's own tables, so their edits change the DataSet
            // that Save sends.
            promoCustomerCondition1.DataSource = _DsMain.Tables["SPromoExCustomer"];
            promoGoodsCondition1.DataSource = _DsMain.Tables["SPromoExGoodsCondition"];
            promoGoodsCondition1.GroupType = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsConditionGroupType").ConvertToInt();
            promoGoodsCondition2.DataSource = _DsMain.Tables["SPromoExGoodsContent"];
            promoGoodsCondition2.GroupType = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsContentGroupType").ConvertToInt();
            // Binding the tier table here gives gvPromo the columns that GridSetting renames.
            dgPromo.DataSource = _DsMain.Tables["SPromoExSpType9"];



            // Status tags are red when set and blue when not, for both posted and cancelled.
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
            // The overlap table is shared with FormGetOverlap through btnRepeat_Click.
            dgRepeat.DataSource = _DsMain.Tables["SPromoExOverlap"];
        }
        /// <summary>
        /// Grid属性设置
        /// </summary>
        private void GridSetting()
        {
            // Columns exist only after a DataSource has been bound. This runs once at Load, so the
            // captions are applied to the columns created from that first, empty load.
            if(dgPromo.DataSource!=null){
                gvPromo.Columns["SPromoID"].Visible = false;
                gvPromo.Columns["Surcharge"].Visible = false;
                gvPromo.Columns["ConditionQuantity"].Caption = "数量(条件)";
                gvPromo.Columns["Discount"].Caption = "折扣";
                gvPromo.Columns["Amount"].Caption = "金额";
            }
            // Sorting is turned off in the tier grid, so rows keep the order in which they were
            // entered.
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
        /// 删除操作
        /// </summary>
        private void ButtonDeleteMethod()
        {
            // Deletes the bill held in _BillID; the caller then clears the screen.
            SPromoEx.DeleteByID(_BillID, MainConsole.globalRegent.UserID);

            Utility.ShowMessage("删除成功", "提示信息");
        }

        /// <summary>
        /// 审核操作
        /// </summary>
        private void ButtonPostMethod()
        {
            SPromoEx.Post(_BillID, MainConsole.globalRegent.UserID);
            Utility.ShowMessage("审核成功", "提示信息");
        }


        /// <summary>
        /// 复制
        /// </summary>
        private void ButtonCopyMethod()
        {
            // Copy needs a loaded bill, and only its own operator may copy it. A bill with an
            // empty operator can be copied by anyone.
            if (_BillID == string.Empty)
            {
                Utility.ShowMessage( "请选择需要复制的单据!", "提示");
                return;
            }

            if (_DsMain != null && _DsMain.Tables[0].Rows.Count > 0 &&
                _DsMain.Tables[0].Rows[0]["Operator"].ConvertToString() != MainConsole.globalRegent.UserID &&
                _DsMain.Tables[0].Rows[0]["Operator"].ConvertToString()!="")
            {
                Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
                return;
            }

            if (XtraMessageBox.Show("确认复制当前单据吗?",
                "询问",
                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Saving with update set to false stores the on-screen DataSet as a new bill and
                // returns its number; the user then chooses whether to jump to it.
                string newBillID = SPromoEx.Save(_DsMain, false, promoMainInfo1.SPromoID, MainConsole.globalRegent.UserID);
                if (XtraMessageBox.Show(string.Format("生成单据[{0}],是否定位该单？", newBillID),
                    "询问",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    _BillID = newBillID;
                    DisplayData(newBillID);
                    (this[ToolsPosition.Right] as ShopButtonTools).IsPosted = _IsPosted;
                    (this[ToolsPosition.Right] as ShopButtonTools).SetButtons("NormalState");
                }
            }
        }
        /// <summary>
        /// 取消
        /// </summary>
        private void ButtonCancelMethod()
        {
            SPromoEx.Cancel(_BillID, MainConsole.globalRegent.UserID);
            Utility.ShowMessage("取消成功", "提示信息");
            // A cancel is also written to the operation log with the bill number.
            Torvoza.Eip.BusinessCommon.RecordOperateLogData(0, "RentaNor.dll", "VIP生日促销", "取消", _BillID, "");
        }

        /// <summary>
        /// 首页按钮事件处理
        /// </summary>
        /// <param name="button"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override bool ButtonsClick(ButtonRegent button, EventArgs e)
        {
            // The result goes back to the toolbar. Declined confirmations and failed saves return
            // false.
            bool result = true;
            // The base class handles the click before this form's own cases.
            base.ButtonsClick(button, e);
            switch (button.ButtonName)
            {
                case "Display":
                    _BillState = ObjectState.Select;
                    // For Display the event args carry the chosen bill number in ObjectRegent.
                    _BillID = (string)((ObjectEventArgs)e).ObjectRegent;
                    DisplayData(_BillID);

                    (this[ToolsPosition.Right] as ShopButtonTools).IsPosted = _IsPosted;
                    (this[ToolsPosition.Right] as ShopButtonTools).IsCancel = _IsCancel;
                    (this[ToolsPosition.Right] as ShopButtonTools).SetButtons("NormalState");
                    SetControlStatus(false);
                    break;

                case "Add":
                    // _BillState is set before SetControlStatus so the overlap button stays off
                    // for a new bill. ClearUI runs after enabling, and a fresh number is then
                    // generated and shown.
                    _BillState = ObjectState.Insert;
                    (this[ToolsPosition.Right] as ShopButtonTools).IsReset = false;
                    SetControlStatus(true);
                    ClearUI();
                    _BillID = Torvoza.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "");
                    promoMainInfo1.SPromoID=_BillID;
                    promoMainInfo1.SPromoExTypeID = "9".GetSPromoExTypeByID();
                    // A new bill has no stored shops yet, so the right flag is reset to allow
                    // Post, Cancel and Delete checks to pass until the next reload.
                    HaveCustomerRight = true;  
                    break;

                case "Modify":
                    // Setting Update before SetControlStatus is what enables the overlap button.
                    _BillState = ObjectState.Update;
                    SetControlStatus(true);
                    //界面修改为可以编辑
                    (this[ToolsPosition.Right] as ShopButtonTools).IsReset = false;
                    break;

                case "Delete":
                    // No is the default button; the shop right is checked only after the user
                    // confirms.
                    if (XtraMessageBox.Show("请确认是否删除", "询问",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question,
                                            MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                            break;
                        }

                        (this[ToolsPosition.Right] as ShopButtonTools).IsReset = true;
                        ((BillOperateEventArgs)e).BillID = _BillID;

                        ButtonDeleteMethod();
                        ClearUI();
                    }
                    else
                    {
                        result = false;
                    }
                    break;

                case "Post":
                    // The tag is set red at once, and DisplayData then reloads the flags so the
                    // toolbar gets the stored posted state.
                    if (XtraMessageBox.Show("请确认是否审核", "询问",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question,
                                            MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                            break;
                        }


                        ButtonPostMethod();
                        txtIsPostedTag.Text = "审核";
                        txtIsPostedTag.ForeColor = Color.Red;
                        txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;
                        DisplayData(_BillID);
                        (this[ToolsPosition.Right] as ShopButtonTools).IsPosted = _IsPosted;
                        (this[ToolsPosition.Right] as ShopButtonTools).SetButtons("NormalState");
                    }
                    else
                    {
                        result = false;
                    }
                    break;

                case "Save":
                    // After a successful save the form returns to browse state, and the toolbar is
                    // refreshed with the reloaded posted flag.
                    result = ButtionSaveMethod();
                    if (result)
                    {
                        XtraMessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _BillState = ObjectState.Select;
                        SetControlStatus(false);
                        (this[ToolsPosition.Right] as ShopButtonTools).IsPosted = _IsPosted;
                        (this[ToolsPosition.Right] as ShopButtonTools).SetButtons("NormalState");
                    }
                    break;

                case "Reset":
                    if (XtraMessageBox.Show("请确认是否撤消", "询问",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question,
                                            MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        _BillState = ObjectState.Select;
                        (this[ToolsPosition.Right] as ShopButtonTools).IsReset = true;
                        // Reloading by the number in main info replaces _DsMain and drops every
                        // unsaved edit; after Add that number may not have been saved yet, and an
                        // empty load then clears the screen.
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
                    if (XtraMessageBox.Show("请确认是否取消", "询问",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question,
                                            MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                            break;
                        }

                        ButtonCancelMethod();
                        // Reloads the flags after the cancel so the toolbar buttons match the
                        // stored state.
                        DisplayData(_BillID);
                        (this[ToolsPosition.Right] as ShopButtonTools).IsPosted = _IsPosted;
                        (this[ToolsPosition.Right] as ShopButtonTools).IsCancel = _IsCancel;
                        (this[ToolsPosition.Right] as ShopButtonTools).SetButtons("NormalState");
                        txtIsCancelTag.Text = "取消";
                        txtIsCancelTag.ForeColor = Color.Red;
                        txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
                    }
                    break;

                case "Close":
                    // Closes the hosting console rather than only this work area.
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
        /// 回车键处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            // Console key presses are always passed on unhandled.
            e.Handled = false;
        }


        private void gvPromo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                ColumnView gridView = gvPromo;
                // Down on the last row, or in an empty grid, appends a row while the grid is
                // editable. PostEditor commits the open cell first so its value isn't lost.
                if (gvPromo.OptionsBehavior.Editable && (gridView.FocusedRowHandle == gridView.RowCount - 1 || gridView.RowCount == 0))
                {
                    gridView.PostEditor();
                    gridView.AddNewRow();

                }
            }
            else if (e.KeyCode == Keys.Delete)
            {

                // Delete does nothing in an empty or read-only grid, and asks before removing the
                // focused row.
                if (gvPromo.RowCount == 0)
                    return;
                if (!gvPromo.OptionsBehavior.Editable)
                    return;
                if (XtraMessageBox.Show("请确认是否删除", "询问",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    gvPromo.DeleteRow(gvPromo.FocusedRowHandle);
                }
            }
        }

        /// <summary>
        /// New tiers start with zero quantity, surcharge and price. Their quantity must be entered,
        /// because checkPromoMathod rejects a zero quantity.
        /// </summary>
        private void gvPromo_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            gvPromo.SetRowCellValue(e.RowHandle, "ConditionQuantity", 0);

            gvPromo.SetRowCellValue(e.RowHandle, "Surcharge", 0);

            gvPromo.SetRowCellValue(e.RowHandle, "Price", 0);
        }

        private void gvPromo_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {

            // Editors already marked invalid are left alone, so their own error text stays.
            if (!e.Valid)
                return;

            string conditionQuantity = Convert.ToString(e.Value);

            // The edited value is compared with ConditionQuantity in the other rows; for example,
            // entering 2 when another row has 2 is rejected and the editor keeps focus.
            bool isExists = Utility.IsExistsSameRecord(dgPromo,gvPromo, "ConditionQuantity", conditionQuantity);
            if (isExists)
            {  //如果条件重复，返回 
                e.Valid = false;
                e.ErrorText = "数量(条件)不能重复,请检查！";
            }

        }
        /// <summary>
        /// 叠加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRepeat_Click(object sender, EventArgs e)
        {
            // The dialog gets _DsMain's overlap table itself, so its changes land in the DataSet
            // that Save sends.
            FormGetOverlap frm = new FormGetOverlap(promoMainInfo1.SPromoID, _DsMain.Tables["SPromoExOverlap"]);
            frm.ShowDialog();
        }

        /// <summary>
        /// 没有权限不允许查看促销方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControlRegent1_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            // Only the promo-method tab is guarded; cancelling the change keeps the current page.
            if (e.Page.Equals(tabPromo))
            {
                if (!HaveCustomerRight)
                {
                    Utility.ShowMessage("店铺权限不足，不允许查看!", "提示");
                    e.Cancel = true;
                }
            }
        }

        private void tabControlRegent1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IsRestSize = true;
                // Records the press point as the drag reference; no resizing happens until the
                // mouse moves with the left button held.
                y = e.Y;
            }
        }

        private void tabControlRegent1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left && IsRestSize)
            {
                // Dragging up grows the control and moves its top by the same amount. With height
                // 166, top 316, press y 10 and current Y 0, the height becomes 176 and the top
                // 306. The height must stay above 25 and the top above 50, and the left edge is
                // set to 0.
                if (25 < tabControlRegent1.Height + y - e.Y && tabControlRegent1.Location.Y + e.Y - y > 50)
                {
                    tabControlRegent1.Height += y - e.Y;
                    tabControlRegent1.Location.Offset(0, e.Y - y);
                    tabControlRegent1.Location = new Point(0, tabControlRegent1.Location.Y + e.Y - y);
                }

                // The anchor stays at the press point, because the control moves with the cursor
                // and the cursor stays at that point relative to the control.
            }

        }

        private void tabControlRegent1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the left button ends the drag, so later moves without a new press
                // don't resize.
                IsRestSize = false;
            }

        }


    }
}
