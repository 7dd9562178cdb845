/*
 * Edits one stored promotion bill of type 13, a buy-over-an-amount discount by goods, inside a
 * console frame. The constructors put a bill list on the left and a button bar on top, and the
 * Load handler shows an empty, read-only bill. ButtonsClick then routes each toolbar action by
 * button name and keeps _BillState, _BillID, _IsPosted, _IsCancel and HaveCustomerRight in step.
 * DisplayData reads a whole bill into _DsMain and binds its tables to the child editors and grids.
 * Saving goes the other way: CheckSaveData validates, SetBillData writes the header and option
 * rows back into _DsMain, and SPromoEx.Save stores the whole dataset. The check methods and Save
 * read the shop, goods, VIP and tier tables straight from _DsMain, the same table objects that
 * DisplayData gave to the controls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorvitec.Windows;
using Dorvitec.Common;
using Dorvitec.Generic;
using Dorvitec.Pos;
using Torvoza.Fgs.Agent;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using ObjectState = Dorvitec.Generic.WsDorvitecModule.ObjectState;


namespace RentaNor
{
    /// <summary>
    /// 13.买满金额打折(按货品)
    /// </summary>
    public partial class FormPromotions13 : Dorvitec.Windows.AreaWorkBase
    {
        /// <summary>
        /// Number of the bill on screen, empty until a bill is displayed, added or saved. Delete,
        /// post, cancel and copy all use it as their key, and SetBillData writes it onto every
        /// option row.
        /// </summary>
        private string _BillID = "";

        /// <summary>
        /// Module key given to both toolbar objects.
        /// </summary>
        const string ModuleID = "SpromoAmountDiscountAfterBuyForGoods";

        /// <summary>
        /// Promotion type this form edits. It filters the search dialog, is written to the header
        /// row on save, and picks the type name for a new bill.
        /// </summary>
        const string SPromoTypeID = "13";

        // 设置web service
        WebServiceDorvitecGeneric wsDorvitecGeneric = new WebServiceDorvitecGeneric();
   
        private Dorvitec.Generic.WsDorvitecGeneric.Customer[] _Customers = null;
        /// <summary>
        /// Left-hand bill list, created in LoadThisWorkToFrame. SetControlStatus sets its Enabled
        /// flag, so both constructors build the tools before they call SetControlStatus.
        /// </summary>
        private LookupGridTools _FindTools = null;
        /// <summary>
        /// Posted and cancelled flags of the shown bill. DisplayData reads them from the header row
        /// and ClearUI resets them, and the toolbar's button state is set from them after each
        /// display.
        /// </summary>
        private bool _IsPosted = false;
        private bool _IsCancel = false;

        /// <summary>
        /// Whole bill as returned by SPromoEx.SelectByID, with table 0 read as the header and named
        /// tables for options, dates, shops, goods, VIPs, discount tiers and overlaps. Each
        /// DisplayData call replaces it, so edits that were not saved are dropped on a reload.
        /// </summary>
        private System.Data.DataSet _DsMain;
        private System.Data.DataSet _MasterData = new DataSet();

        /// <summary>
        /// 判断当前用户是否有店铺的权限
        /// </summary>
        private bool HaveCustomerRight=true;
        /// <summary>
        /// Opens the form with no bill, and the Load handler then shows an empty, read-only bill.
        /// </summary>
        public FormPromotions13(Dorvitec.Windows.FormConsoleBase parentForm)
        {
            // The controls must exist before LoadThisWorkToFrame and SetControlStatus touch them.
            InitializeComponent();
            
            // MainConsole is set before LoadThisWorkToFrame, which reads the language from it.
            MainConsole = parentForm;
            LoadThisWorkToFrame();
            this.SetControlStatus(false);
        }

        string _handleBill = "";
        /// <summary>
        /// Opens the form on a given bill number, which the Load handler shows after the empty-bill
        /// setup.
        /// </summary>
        public FormPromotions13(Dorvitec.Windows.FormConsoleBase parentForm,string handleBill)
        {
            // Kept before InitializeComponent and read only in the Load handler.
            _handleBill = handleBill;
            
            InitializeComponent();

            MainConsole = parentForm;
            LoadThisWorkToFrame();
            this.SetControlStatus(false);
        }

        /// <summary>
        /// Replaces the frame's tool panes with a lookup list on the left and a button bar on top.
        /// The bar hides export, import, print and barcode, shows copy, and shows cancel only when
        /// the user holds the SpromoExUndoAction module right.
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            DevExpress.Utils.WaitDialogForm wait = null;
            try
            {                
                Language = MainConsole.globalDorvitec.LanguageID;

				ClearWorkTools();
                
                _FindTools = new LookupGridTools(this, ModuleID);
                _FindTools.WorkType = ShopWorkType.SPromoEx;
                this[ToolsPosition.Left] = _FindTools;
                // A change of focused row in the left list runs the search handler below, which
                // refills the list instead of showing a bill.
                _FindTools.FocusedRowChanged += new EventHandler<ObjectEventArgs>(LookupGridTools_FocusedRowChanged);
                this[ToolsPosition.Top] = new ShopButtonTools(this, ModuleID);
                // The top pane is read back through the indexer so that its button flags can be
                // set.
                ShopButtonTools sbt = (ShopButtonTools)this[ToolsPosition.Top];
                sbt.ShowExportButton = false;
                sbt.ShowImportButton = false;
                sbt.ShowPrintButton = false;
                sbt.ShowBarcodeButton = false;
                sbt.ShowCancelButton = GlobalDorvitec.GlobalDorvitecObject.RightListObject.IsHaveModuleRight("SpromoExUndoAction");
                sbt.ShowCopyButton = true;
                LoadWorkTools();
            }
            catch (Exception ex)
            {
                // A failure during setup is shown in a message box and not rethrown, so the
                // constructor goes on to SetControlStatus.
                Dorvitec.Common.ExceptionManager.ShowMessage(ex.Message, this.Text, ex.ToString());
            }
            finally
            {
                if (wait != null) wait.Close();
                wait = null;
            }
        }

        /// <summary>
        /// Runs the promotion search dialog filtered to type 13. On OK it replaces every row of the
        /// left list's table with the results, and on any other result the list is left as it was.
        /// </summary>
        private void LookupGridTools_FocusedRowChanged(object sender, ObjectEventArgs e)
        {
            FindPromo frm = new FindPromo(base.MainConsole.globalDorvitec);
            frm.Type = SPromoTypeID;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                DataTable dt = Torvoza.Fgs.Agent.SPromoEx.Find(frm.FilterTable);
                DataTable dg = this._FindTools.DataSource;

                // The list's own table is emptied and refilled in place, then handed back to the
                // lookup tool.
                dg.Rows.Clear();
                foreach (DataRow dr in dt.Rows)
                {
                    DataRow drNew = dg.NewRow();
                    drNew["Bill"] = dr["SPromoID"];//单据号
                    drNew["Posted"] = dr["Posted"];//是否审核

                    // Dates are stored as yyyy-MM-dd text. Convert.ToDateTime throws on a DBNull,
                    // so every result row needs all three dates.
                    drNew["Date"] = Convert.ToDateTime(dr["SPromo_Date"]).ToString("yyyy-MM-dd");
                    drNew["Remark"] = dr["Remark"];//备注                    
                    drNew["Description"] = dr["Description"];//描述
                    drNew["SPromoTypeName"] = dr["SPromoTypeName"];
                    drNew["Cancel"] = dr["Cancel"];//取消
                    drNew["TakeEffectDate"] = Convert.ToDateTime(dr["TakeEffectDate"]).ToString("yyyy-MM-dd");//生效日期
                    drNew["LapseDate"] = Convert.ToDateTime(dr["LapseDate"]).ToString("yyyy-MM-dd");//失效日期
                    dg.Rows.Add(drNew);
                }
                this._FindTools.DataSource = dg;
            }
        }

        /// <summary>
        /// The empty id is loaded first so that _DsMain and both grids have tables and columns
        /// before GridSetting sets captions. ClearUI and SetControlStatus(false) then leave an
        /// empty, read-only form, and a bill passed to the constructor is displayed last.
        /// </summary>
        private void FormPromotions8_Load(object sender, EventArgs e)
        {
            DisplayData("");
            GridSetting();
            ClearUI();
            SetControlStatus(false);
            // Only the two-argument constructor sets a non-empty bill number.
            if (_handleBill != "")
            {
                _BillID = _handleBill;
                // Editing stays off because SetControlStatus(false) has already run, and the
                // toolbar is put into its normal state with the bill's posted flag.
                DisplayData(_handleBill);
                ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
                ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
            }
        }

        /// <summary>
        /// 清除
        /// </summary>
        private void ClearUI()
        {
            //清除界面
            this.promoOptions1.Reset();
            // Resets every child editor and the three option checkboxes, sets the price type to
            // index 0, and returns both status tags to their blue look for not posted and not
            // cancelled.
            this.promoMainInfo1.Reset();
            this.promoCustomerCondition1.Reset();
            this.promoGoodsCondition1.Reset();
            this.promoGoodsCondition2.Reset();
            this.showDataControl1.Reset();
            this.promoVIPCondition1.Reset();

            this.chkManualOption.Checked = false;
            this.chkOverlayAll.Checked = false;
            this.chkSuperposeDiscountTicket.Checked = false;
            // _DsMain is null only before the first DisplayData. Otherwise the overlap and tier
            // rows are removed from the tables the grids are bound to, so both grids empty as
            // well.
            if (_DsMain != null)
            {
                this._DsMain.Tables["SPromoExOverlap"].Rows.Clear();
                this._DsMain.Tables["SPromoExSpType13"].Rows.Clear();
            }
            _IsPosted = false;
            _IsCancel = false;
            // DisplayData overwrites this index from the stored PriceType option.
            cboxPrictType.SelectedIndex = 0;

            txtIsPostedTag.Text = "未审核";
            txtIsPostedTag.ForeColor = Color.Blue;
            txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;

            txtIsCancelTag.Text = "未取消";
            txtIsCancelTag.ForeColor = Color.Blue;
            txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;
        }

        /// <summary>
        /// True enables the bill editors for Add and Modify, and false makes them read-only. The
        /// left bill list is always set to the opposite, so no other bill can be picked while one
        /// is being edited.
        /// </summary>
        private void SetControlStatus(bool enabled)
        {
            this.promoOptions1.Enabled = enabled;
            this.promoMainInfo1.Enabled = enabled;
            this.promoCustomerCondition1.SetControlStatus(enabled);
            this.promoGoodsCondition1.SetControlStatus(enabled);
            this.promoGoodsCondition2.SetControlStatus(enabled);
            this.promoVIPCondition1.SetControlStatus(enabled);
            this.chkManualOption.Enabled = enabled;

            this.gvPromo.OptionsBehavior.Editable = enabled;
            this.chkLoopCalculate.Enabled = enabled;
            this.cboxPrictType.Enabled = enabled;

            this.chkOverlayAll.Enabled = enabled;
            this.chkSuperposeDiscountTicket.Enabled = enabled;
            
            // The overlap button follows _BillState, not the argument, so callers set the state
            // first. For example, Add calls this with true while the state is Add, so the button
            // stays off; only Modify turns it on.
            if (_BillState == ObjectState.Modify)
            {
                this.btnRepeat.Enabled = true;
            }
            else
            {
                this.btnRepeat.Enabled = false;
            }

            this._FindTools.Enabled = !enabled;
        }

        /// <summary>
        /// 按钮保存
        /// </summary>
        private bool ButtionSaveMethod()
        {
            // 保存前进行数据检查
            if (!this.CheckSaveData()) return false;


            // Runs only after CheckSaveData has passed. It fills the header and option rows, and
            // the other tables are already in _DsMain.
            this.SetBillData(this._DsMain);

            // A DataTable can belong to only one DataSet, so the shop table is copied into a new
            // set for the right check and _DsMain stays whole.
            System.Data.DataTable dtCustomer = _DsMain.Tables["SPromoExCustomer"].Copy();
            System.Data.DataSet dsCus = new System.Data.DataSet();
            dsCus.Tables.Add(dtCustomer);

            //检查是否有权限保存单据
            if (!Torvoza.Fgs.Agent.SPromoEx.CheckCustomerRight(MainConsole.globalDorvitec.UserID, dsCus))
            {
                Dorvitec.Common.Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
                return false;
            }

            // The edit flag passed to Save is true only in Modify state.
            bool IsEditing = false;
            if (this._BillState == ObjectState.Modify)
            {
                IsEditing = true;
            }
            // The number Save returns becomes the current bill and is written back to the header
            // editor. The bill is then reloaded from storage, which also refreshes _DsMain and the
            // posted and cancel tags.
            this._BillID = Torvoza.Fgs.Agent.SPromoEx.Save(this._DsMain, IsEditing, this.promoMainInfo1.SPromoID, this.MainConsole.globalDorvitec.UserID);
            
            this.promoMainInfo1.SPromoID = this._BillID;
            this.DisplayData(this._BillID);
            return true;
        }

        /// <summary>
        /// 保存前检查数据合理性
        /// </summary>
        private bool CheckSaveData()
        {
            // The checks run in a fixed order, and the first one that fails ends the save. Hard
            // errors show a message and return false. A missing shop list, goods condition, goods
            // content or VIP list asks the user instead, and a No answer opens the tab to fill.
            // Date type 2 needs at least one year, month and day row.
            if (this.promoMainInfo1.SpDateType == 2)
            {
                if (!GenericObject.IsHasRow(this.promoMainInfo1.YearDataSource))
                {
                    Dorvitec.Common.Utility.ShowMessage("请选择促销年份", "数据检查");
                    return false;
                }
                if (!GenericObject.IsHasRow(this.promoMainInfo1.MonthDataSource))
                {
                    Dorvitec.Common.Utility.ShowMessage("请选择促销月份", "数据检查");
                    return false;
                }
                if (!GenericObject.IsHasRow(this.promoMainInfo1.DayDataSource))
                {
                    Dorvitec.Common.Utility.ShowMessage("请选择促销日期", "数据检查");
                    return false;
                }	
            }

            // Equal dates pass, and only an effective date later than the lapse date is refused.
            if (this.promoMainInfo1.TakeEffectDate > this.promoMainInfo1.LapseDate)
            {
                Dorvitec.Common.Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }

            // The accepted range is 0 < BalanceDiscount <= 1: 1 and 0.85 pass, while 0 and 1.2 are
            // refused.
            if (this.promoMainInfo1.BalanceDiscount > 1 || this.promoMainInfo1.BalanceDiscount <= 0)
            {
                Dorvitec.Common.Utility.ShowMessage("商场额计算折扣要大于0并且不能大于1", "数据检查");
                return false;
            }

            if (this.promoMainInfo1.Priority == "")
            {
                Dorvitec.Common.Utility.ShowMessage("优先级必须设置", "数据检查");
                return false;
            }

            // Tab index 3 is the discount-tier page.
            if (!checkPromoMathod())
            {
                Dorvitec.Common.Utility.ShowMessage("请设置数量条件价格", "数据检查");
                this.tabControlDorvitec1.SelectedTabPageIndex = 3;
                return false;
            }

            // In agent mode shops are required. Otherwise the user may confirm an empty shop list
            // as all shops.
            if (!checkCustomer())
            {
                if (!GlobalDorvitec.IsAgentMode)
                {
                    if (Dorvitec.Common.Utility.ShowMessage("没有选择促销店铺，是否按所有店铺进行促销?", "询问",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No)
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

            // Tab indexes 1, 2 and 4 below are the goods condition, goods content and VIP pages.
            if (!checkGoodsCondition())
            {
                if (Dorvitec.Common.Utility.ShowMessage("没有选择促销货品条件，是否按所有货品进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    this.tabControlDorvitec1.SelectedTabPageIndex = 1;
                    return false;
                }
            }

            if (!checkGoodsContent())
            {
                if (Dorvitec.Common.Utility.ShowMessage("没有选择促销货品内容，是否按所有货品内容促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    this.tabControlDorvitec1.SelectedTabPageIndex = 2;
                    return false;
                }
            }

            if (!checkVip())
            {
                if (Dorvitec.Common.Utility.ShowMessage("没有选择VIP，是否按所有VIP促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    this.tabControlDorvitec1.SelectedTabPageIndex = 4;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// True only when the tier grid's table has rows and every row not marked deleted has a
        /// non-zero ConditionAmount and Discount. For example, tiers (500, 0.9) and (1000, 0.8)
        /// pass, while (500, 0) fails.
        /// </summary>
        private bool checkPromoMathod()
        {
            System.Data.DataTable dt = (System.Data.DataTable)this.dgPromo.DataSource;
            if (!GenericObject.IsHasRow(dt))
            {
                return false;      
            }
            else
            {
                decimal conditionAmount = 0;
                decimal discount = 0;
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    // Reading a field of a deleted row through the default version throws, so
                    // deleted rows are skipped.
                    if (dr.RowState == System.Data.DataRowState.Deleted)
                    {
                        continue;
                    }
                    
                    conditionAmount = GenericObject.ConvertToDecimal(dr["ConditionAmount"]);
                    discount = GenericObject.ConvertToDecimal(dr["Discount"]);
                    if (conditionAmount == 0 || discount == 0)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// This check and the three after it only report whether the named table of _DsMain has any
        /// row, as GenericObject.IsHasRow decides.
        /// </summary>
        private bool checkVip()
        {
            System.Data.DataTable dt = this._DsMain.Tables["SPromoExVip"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }

            return true;
        }

        private bool checkCustomer()
        {
            System.Data.DataTable dt = this._DsMain.Tables["SPromoExCustomer"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }

            return true;
        }

        private bool checkGoodsCondition()
        {
            System.Data.DataTable dt = this._DsMain.Tables["SPromoExGoodsCondition"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }
            
            return true;
        }

        private bool checkGoodsContent()
        {
            System.Data.DataTable dt = this._DsMain.Tables["SPromoExGoodsContent"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 设置单据数据
        /// </summary>
        /// <param name="ds"></param>
        private void SetBillData(DataSet ds)
        {
            // The single header row is rebuilt from the main-info editor each time. Clearing first
            // keeps exactly one header row even when Save is tried again after the right check has
            // refused it.
            ds.Tables["SPromoEx"].Rows.Clear();
            DataRow dr = ds.Tables["SPromoEx"].NewRow();
            ds.Tables["SPromoEx"].Rows.Add(dr);
            dr["SPromoID"] = this.promoMainInfo1.SPromoID;
            dr["Description"] = this.promoMainInfo1.Description;
            dr["Manual_ID"] = this.promoMainInfo1.Manual_ID;
            dr["Remark"] = this.promoMainInfo1.Remark;
            dr["SPromo_Date"] = this.promoMainInfo1.SPromo_Date;
            dr["TakeEffectDate"] = this.promoMainInfo1.TakeEffectDate;
            dr["LapseDate"] = this.promoMainInfo1.LapseDate;
            // The type comes from the constant, not from the header editor.
            dr["SPromoTypeID"] = SPromoTypeID;
            dr["BalanceDiscount"] = this.promoMainInfo1.BalanceDiscount;
            dr["ChannelID"] = GlobalDorvitec.ChannelID;
            dr["Priority"] = this.promoMainInfo1.Priority;
            dr["Exclusive"] = this.promoMainInfo1.Exclusive;

            // Options are stored as name/value rows and rebuilt from scratch: nine flags, then
            // PriceType, then three integers, thirteen rows in all.
            ds.Tables["SPromoExProp"].Rows.Clear();

            // b and nameList are matched by index, so a new option has to go at the same place in
            // both arrays.
            bool[] b = new bool[]{this.promoOptions1.CantExchange,    
                                  this.promoOptions1.CantUseValueCard,    
                                  this.promoOptions1.OnlyVip,         
                                  this.promoOptions1.VipNotDiscount,  
                                  this.promoOptions1.VipNotIntegral,
                                  this.chkLoopCalculate.Checked,
                                  this.chkManualOption.Checked,
                                  this.chkOverlayAll.Checked,
                                  this.chkSuperposeDiscountTicket.Checked};
            string[] nameList = new string[] { "CantExchange", 
                                               "CantUseValueCard", 
                                               "OnlyVip",
                                               "VipNotDiscount", 
                                               "VipNotIntegral", 
                                               "LoopCalculate",
                                               "IsManual",
                                               "OverlayAll",
                                               "SuperposeDiscountTicket"};

            for (int i = 0; i < b.Length; i++)
            {
                DataRow dr1 = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(dr1);
                dr1["SPromoID"] = this._BillID;
                dr1["Name"] = nameList[i];
                // Flags are stored as the strings 1 and 0, and DisplayData reads them back through
                // ConvertToBoolean.
                dr1["Value"] = b[i] ? "1" : "0";;
            }

            DataRow dr2 = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(dr2);
            dr2["SPromoID"] = this._BillID;
            dr2["Name"] = "PriceType";
            // The combo's position is stored, not its text, so the order of its items matters.
            dr2["Value"] = cboxPrictType.SelectedIndex;
 
            // The date type and the two goods group types are stored as their integer values,
            // matched by index with the new nameList.
            int[] a = new int[]{this.promoMainInfo1.SpDateType,
                                this.promoGoodsCondition1.GroupType,
                                this.promoGoodsCondition2.GroupType};
            nameList = new string[] { "SpDateType", "GoodsConditionGroupType", "GoodsContentGroupType" };


            for (int i = 0; i < a.Length; i++)
            {
                DataRow dr1 = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(dr1);
                dr1["SPromoID"] = this._BillID;
                dr1["Name"] = nameList[i];
                dr1["Value"] = a[i];
            }
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        /// <param name="id"></param>
        private void DisplayData(string id)
        {
            // Any id, including the empty one used on Load, goes to SelectByID. The result
            // replaces _DsMain and every control is rebound to its tables.
            _DsMain = Torvoza.Fgs.Agent.SPromoEx.SelectByID(id);

            // Going back to the first tab means the tier page can only be reached again through
            // the page-change check, which uses the right computed just below.
            if (this.tabControlDorvitec1.SelectedTabPageIndex != 0)
            {
                this.tabControlDorvitec1.SelectedTabPageIndex = 0;
            }

            //用SPromoEx表检查是否有权限，如果没有权限，则后面的页面不允许查看
            HaveCustomerRight = Torvoza.Fgs.Agent.SPromoEx.CheckCustomerRight(MainConsole.globalDorvitec.UserID, id);

            // Header fields and the posted and cancel flags are read only when table 0 has a row.
            // For an id with no stored row, ClearUI resets the editors and flags instead.
            if (_DsMain.Tables[0].Rows.Count > 0)
            {
                System.Data.DataRow row = _DsMain.Tables[0].Rows[0];
                string promoTypeID = GenericObject.ConvertToString(row["SPromoTypeID"]);
                this.promoMainInfo1.SPromoExTypeID = Dorvitec.Common.Utility.GetSPromoExTypeByID(promoTypeID);
                this.promoMainInfo1.SPromoID = GenericObject.ConvertToString(row["SPromoID"]);
                this.promoMainInfo1.Description = GenericObject.ConvertToString(row["Description"]);
                this.promoMainInfo1.Manual_ID = GenericObject.ConvertToString(row["Manual_ID"]);
                this.promoMainInfo1.Remark = GenericObject.ConvertToString(row["Remark"]);
                this.promoMainInfo1.SPromo_Date = Convert.ToDateTime(row["SPromo_Date"]);
                this.promoMainInfo1.TakeEffectDate = Convert.ToDateTime(row["TakeEffectDate"]);
                this.promoMainInfo1.LapseDate = Convert.ToDateTime(row["LapseDate"]);
                this.promoMainInfo1.BalanceDiscount = GenericObject.ConvertToDecimal(row["BalanceDiscount"]);
                this.promoMainInfo1.Exclusive = GenericObject.ConvertToBoolean(row["Exclusive"]);
                this.promoMainInfo1.Priority = GenericObject.ConvertToString(row["Priority"]);
                this._IsPosted = GenericObject.ConvertToBoolean(row["Posted"]);
                this._IsCancel = GenericObject.ConvertToBoolean(row["Cancel"]);
                Utility.ShowOperator(this.showDataControl1, row);                
            }
            else
            {
                this.ClearUI();
            }

            this.promoMainInfo1.SPromoExTypeID = this.MainConsole.Text;
            // The date, option and condition tables are rebound on both paths, so an empty bill
            // still leaves every control bound to the new _DsMain.
            this.promoMainInfo1.YearDataSource = _DsMain.Tables["SPromoExYear"];
            this.promoMainInfo1.MonthDataSource = _DsMain.Tables["SPromoExMonth"];
            this.promoMainInfo1.DayDataSource = _DsMain.Tables["SPromoExDay"];
            this.promoMainInfo1.WeekDataSource = _DsMain.Tables["SPromoExWeek"];
            this.promoMainInfo1.TimeDataSource = _DsMain.Tables["SPromoExTime"];
            // Option values come from the SPromoExProp name/value rows that SetBillData writes.
            this.promoMainInfo1.SpDateType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SpDateType"));
            
            this.promoOptions1.CantExchange = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantExchange"));
            this.promoOptions1.CantUseValueCard = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantUseValueCard"));
            this.promoOptions1.OnlyVip = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OnlyVip"));
            this.promoOptions1.VipNotDiscount = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotDiscount"));
            this.promoOptions1.VipNotIntegral = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotIntegral"));
            this.chkLoopCalculate.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "LoopCalculate"));
            // PriceType holds the combo index that SetBillData stored.
            this.cboxPrictType.SelectedIndex = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "PriceType"));
            this.chkManualOption.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "IsManual"));
            this.chkOverlayAll.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OverlayAll"));
            this.chkSuperposeDiscountTicket.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SuperposeDiscountTicket"));

            this.promoCustomerCondition1.DataSource = _DsMain.Tables["SPromoExCustomer"];
            this.promoGoodsCondition1.DataSource = _DsMain.Tables["SPromoExGoodsCondition"];
            this.promoGoodsCondition1.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsConditionGroupType"));
            this.promoGoodsCondition2.DataSource = _DsMain.Tables["SPromoExGoodsContent"];
            this.promoGoodsCondition2.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsContentGroupType"));
            this.dgPromo.DataSource = _DsMain.Tables["SPromoExSpType13"];
            this.promoVIPCondition1.DataSource = _DsMain.Tables["SPromoExVip"];

            // Each tag is red for posted or cancelled and blue otherwise, the same blue ClearUI
            // uses.
            if (this._IsPosted)
            {
                txtIsPostedTag.Text = "审核";
                txtIsPostedTag.ForeColor = Color.Red;
                this.txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;
            }
            else
            {
                txtIsPostedTag.Text = "未审核";
                txtIsPostedTag.ForeColor = Color.Blue;
                this.txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;
            }

            if (this._IsCancel)
            {
                txtIsCancelTag.Text = "取消";
                txtIsCancelTag.ForeColor = Color.Red;
                this.txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
            }
            else
            {
                txtIsCancelTag.Text = "未取消";
                txtIsCancelTag.ForeColor = Color.Blue;
                this.txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;
            }

            // The overlap grid is bound to the same table that the overlap button passes to
            // FormGetOverlap.
            this.dgRepeat.DataSource = _DsMain.Tables["SPromoExOverlap"];
        }

        /// <summary>
        /// 设置Grid样式
        /// </summary>
        private void GridSetting()
        {
            // Column setup needs a bound table, so it runs after the first DisplayData, and a grid
            // with no DataSource is skipped. The columns are looked up by name, so the tier table
            // has to carry SPromoID, Surcharge, ConditionAmount and Discount.
            if (this.dgPromo.DataSource != null)
            {
                this.gvPromo.Columns["SPromoID"].Visible = false;
                this.gvPromo.Columns["Surcharge"].Visible = false;
                this.gvPromo.Columns["ConditionAmount"].Caption = "金额(条件)";
                this.gvPromo.Columns["Discount"].Caption= "折扣";
            }

            // Sorting is turned off so tier rows keep their table order.
            this.gvPromo.OptionsCustomization.AllowSort = false;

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
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void ButtonDeleteMethod()
        {
            // The success message appears only if DeleteByID returned without throwing.
            Torvoza.Fgs.Agent.SPromoEx.DeleteByID(_BillID, this.MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("删除成功", "提示信息");
        }

        /// <summary>
        /// 审核
        /// </summary>
        private void ButtonPostMethod()
        {
            // The success message appears only if Post returned without throwing.
            Torvoza.Fgs.Agent.SPromoEx.Post(_BillID, this.MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("审核成功", "提示信息");
        }

        /// <summary>
        /// 复制方法
        /// </summary>
        private void ButtonCopyMethod()
        {
            // Copy is refused when there is no bill, or when the header's Operator is another
            // user. An empty Operator is accepted as the current user's.
            if (_BillID == string.Empty)
            {
                Dorvitec.Common.Utility.ShowMessage("请选择需要复制的单据!", "提示");
            }
            else if (this._DsMain != null
                && this._DsMain.Tables[0].Rows.Count > 0
                && (GenericObject.ConvertToString(this._DsMain.Tables[0].Rows[0]["Operator"]) != this.MainConsole.globalDorvitec.UserID 
                    && GenericObject.ConvertToString(this._DsMain.Tables[0].Rows[0]["Operator"]) != ""))
            {
                Dorvitec.Common.Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
            }
            else
            {
                if (XtraMessageBox.Show("确认复制当前单据吗?", "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The shown bill's data is saved with the edit flag false, and the number
                    // returned is offered to the user. A No answer leaves the original bill on
                    // screen.
                    string newBillID = Torvoza.Fgs.Agent.SPromoEx.Save(this._DsMain, false, this.promoMainInfo1.SPromoID, this.MainConsole.globalDorvitec.UserID);
                    if (XtraMessageBox.Show(string.Format("生成单据[{0}],是否定位该单？", newBillID), "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        this._BillID = newBillID;
                        this.DisplayData(newBillID);
                        ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
                    }
                }
            }
        }

        /// <summary>
        /// 撤消方法
        /// </summary>
        private void ButtonCancelMethod()
        {
            // The operation-log entry with the bill number is written only after Cancel and its
            // message have completed without throwing.
            Torvoza.Fgs.Agent.SPromoEx.Cancel(this._BillID, this.MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("取消成功", "提示信息");

            Torvoza.Eip.BusinessCommon.RecordOperateLogData(0, "RentaNor.dll",
              "买满金额打折(按货品)", "取消", _BillID, "");
        }

        /// <summary>
        /// 按钮的事件处理
        /// </summary>
        /// <param name="button"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override bool ButtonsClick(Dorvitec.Windows.ButtonDorvitec button, EventArgs e)
        {
            // A false result tells the caller the action did not go through: a declined Delete,
            // Post or Reset, or a failed save. A declined Cancel still returns true.
            bool result = true;
            // Base handling runs first for every button.
            base.ButtonsClick(button, e);

            switch (button.ButtonName)
            {
                case "Display":
                    this._BillState = ObjectState.Display;
                    // For Display, e carries the bill number as its ObjectDorvitec.
                    _BillID = (string)((ObjectEventArgs)e).ObjectDorvitec;
                    this.DisplayData(_BillID);
                    ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.Top]).IsCancel = _IsCancel;
                    ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
                    this.SetControlStatus(false);
                    break;
                case "Add":
                    // The state is set before SetControlStatus so the overlap button is judged as
                    // Add. ClearUI runs after editing is enabled, then a fresh S-prefixed number
                    // goes into _BillID and the header editor.
                    this._BillState = ObjectState.Add;
                    ((ShopButtonTools)this[ToolsPosition.Top]).IsReset = false;
                    this.SetControlStatus(true);
                    this.ClearUI();
                    _BillID = Torvoza.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "").ToString();
                    this.promoMainInfo1.SPromoID = _BillID;
                    this.promoMainInfo1.SPromoExTypeID = Dorvitec.Common.Utility.GetSPromoExTypeByID(SPromoTypeID);
                    // The right computed for the previously shown bill is dropped.
                    HaveCustomerRight = true;
                    
                    break;
                case "Modify":
                    // Editing starts on the data already shown, without a reload, and the state is
                    // set first so the overlap button turns on.
                    this._BillState = ObjectState.Modify;
                    this.SetControlStatus(true);
                    ((ShopButtonTools)this[ToolsPosition.Top]).IsReset = false;
                    break;
                case "Delete":
                    // Delete needs a Yes and the shop right, and e is taken as a
                    // BillOperateEventArgs whose BillID receives the deleted number.
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        //店铺权限不足，不允许删除
                        if (!HaveCustomerRight)
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                        }
                        else
                        {
                            ((ShopButtonTools)this[ToolsPosition.Top]).IsReset = true;
                            ((BillOperateEventArgs)e).BillID = this._BillID;
                            this.ButtonDeleteMethod();
                            ClearUI();
                        }
                    }
                    else result = false;
                    break;
                case "Post":
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否审核", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        //店铺权限不足，不允许审核
                        if (!HaveCustomerRight)
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                        }
                        else
                        {
                            ButtonPostMethod();
                            // The tag is painted red at once, then DisplayData reloads the bill
                            // and repaints the tag from the stored flag.
                            txtIsPostedTag.Text = "审核";
                            txtIsPostedTag.ForeColor = Color.Red;
                            this.txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;
                            DisplayData(_BillID);
                            ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
                            ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
                        }
                    }
                    else result = false;
                    break;
                case "Save":
                    // Success returns to Display and read-only. A failed save keeps the editors
                    // open with the data entered.
                    result = ButtionSaveMethod();
                    if (result)
                    {
                        XtraMessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this._BillState = ObjectState.Display;
                        this.SetControlStatus(false);
                        ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");

                    }
                    break;                
                case "Reset":
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否撤消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        this._BillState = ObjectState.Display;
                        ((ShopButtonTools)this[ToolsPosition.Top]).IsReset = true;
                        // Edits are discarded by reloading the number held in the header editor.
                        // If no stored row exists for it, DisplayData clears the editors.
                        this.DisplayData(this.promoMainInfo1.SPromoID);
                        this.SetControlStatus(false);
                    }
                    else result = false;
                    break;
                case "Print":
                    break;
                case "Cancel":
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否取消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        //店铺权限不足，不允许取消
                        if (!HaveCustomerRight)
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                        }
                        else
                        {
                            ButtonCancelMethod();
                            DisplayData(_BillID);
                            ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
                            ((ShopButtonTools)this[ToolsPosition.Top]).IsCancel = _IsCancel;
                            ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
                            // The tag is painted red after the reload, replacing whatever
                            // DisplayData set from the stored flag.
                            txtIsCancelTag.Text = "取消";
                            txtIsCancelTag.ForeColor = Color.Red;
                            this.txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
                        }
                    }
                    break;
				case "Close":
					this.MainConsole.Close();
					break;
				case "Copy":
					this.ButtonCopyMethod();
					break;
            }

            return result;
        }

        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            // Keys from the console are left unhandled here.
            e.Handled = false;
        }

        /// <summary>
        /// 向Grid插入数据及删除数据
        /// </summary>
        private void gvPromo_KeyDown(object sender, KeyEventArgs e)
        {
            // Down on the last row, or in an empty grid, of an editable grid posts the open editor
            // and appends a row, which raises InitNewRow.
            if (e.KeyCode == Keys.Down)
            {
                if (this.gvPromo.OptionsBehavior.Editable
                   && (this.gvPromo.FocusedRowHandle == this.gvPromo.RowCount - 1 || this.gvPromo.RowCount == 0))
                {
                    this.gvPromo.PostEditor();
                    this.gvPromo.AddNewRow();
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete ignores empty or read-only grids and asks before it removes the focused
                // row. A removed row that stays in the table as Deleted is skipped by
                // checkPromoMathod.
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
        /// 向Grid插入行
        /// </summary>
        private void gvPromo_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // New tiers get 0 for ConditionQuantity, Surcharge and Price. ConditionAmount and
            // Discount are left for the user, and checkPromoMathod refuses a row where either one
            // is 0.
            this.gvPromo.SetRowCellValue(e.RowHandle, "ConditionQuantity", 0);
            this.gvPromo.SetRowCellValue(e.RowHandle, "Surcharge", 0);
            this.gvPromo.SetRowCellValue(e.RowHandle, "Price", 0);
        }

        /// <summary>
        /// 向Grid插入数据检查数据的合理性
        /// </summary>
        private void gvPromo_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // An editor already marked invalid is left as it is.
            if (!e.Valid)
            {
                return;
            }
            
            // Convert.ToString turns a null value into an empty string before the comparison.
            string newValue = Convert.ToString(e.Value);
            // The edited value is compared with ConditionAmount in the other rows. A match keeps
            // the editor open with the error text.
            bool result = Dorvitec.Common.Utility.IsExistsSameRecord(this.dgPromo, this.gvPromo, "ConditionAmount", newValue);
            if (result)
            {
                e.Valid = false;
                e.ErrorText = "金额(条件)不能重复,请检查！";
            }
        }

        private void btnRepeat_Click(object sender, EventArgs e)
        {
            // Opens the overlap picker with the shown bill's number and the SPromoExOverlap table
            // of _DsMain, the table dgRepeat displays.
            RentaNor.FormGetOverlap frm = new RentaNor.FormGetOverlap(this.promoMainInfo1.SPromoID, this._DsMain.Tables["SPromoExOverlap"]);
            frm.ShowDialog();
        }

        private void promoOptions1_Load(object sender, EventArgs e)
        {

        }

        private void chkManualOption_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Blocks the switch to the tier page when the user lacks the shop right for the shown
        /// bill. The other pages stay reachable.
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

        //tabcontrol的大小调整        
        private int y;
        /// <summary>
        /// True between a left press and its release on the tab control. y holds the press
        /// position, and MouseMove resizes only while this is set.
        /// </summary>
        private bool IsRestSize = false;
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
            //大小
            if (e.Button == MouseButtons.Left && IsRestSize)
            {
                // A move is applied only if the new height stays above 25 and the new top stays
                // below 50. Dragging up by d pixels grows the height by d and raises the top by d,
                // with the left edge set to 0. Example: top 330, height 180, pressed at y 10 and
                // moved to y 4 gives height 186 and top 324.
                if ((!(tabControlDorvitec1.Height + y - e.Y <= 25)) && (tabControlDorvitec1.Location.Y + e.Y - y > 50))
                {
                    tabControlDorvitec1.Height = tabControlDorvitec1.Height += (y - e.Y);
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
            if (e.Button == MouseButtons.Left)
            {
                IsRestSize = false;
            }
        }
    }
}
