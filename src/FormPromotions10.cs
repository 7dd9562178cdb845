/*
 * Edits promotion bills of type 10, buy one get one free on goods of the same type, in a work area
 * with a lookup pane on the left and a toolbar on top. Every bill is loaded through
 * SPromoEx.SelectByID into _DsMain, whose tables are bound directly to the sub-controls and grids.
 * ButtonsClick routes the toolbar actions. Add and Modify unlock the editors. Save runs
 * CheckSaveData, then SetBillData writes the header and option rows into _DsMain, and
 * SPromoEx.Save stores the whole set before the bill is reloaded. HaveCustomerRight is recomputed
 * on each load and gates delete, post, cancel and the promotion-method tab.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Torvoza.Fgs.Agent;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Dorvitec.Common;
using Dorvitec.Pos;
using Dorvitec.Generic;
using Dorvitec.Generic.WsDorvitecModule;
using Dorvitec.Windows;

namespace RentaNor
{
    public partial class FormPromotions10 : AreaWorkBase
    {
       
        #region class Inner

        /// <summary>
        /// Module key passed to both LookupGridTools and ShopButtonTools when LoadThisWorkToFrame
        /// builds the frame.
        /// </summary>
        private const String ModuleID = "SpromoBuyOneFreeOneForSameType";
        /// <summary>
        /// Type code written into every saved header row. It also limits the FindPromo search and
        /// supplies the type text for a new bill.
        /// </summary>
        private const String SPromoTypeID = "10";
        private Dorvitec.Generic.WsDorvitecGeneric.Customer[] _Customers = null;
        private LookupGridTools _FindTools;
        /// <summary>
        /// Working data set for the bill on screen. Each DisplayData call replaces it, the grids
        /// and sub-controls bind to its tables, and Save and Copy send it whole to SPromoEx.Save.
        /// It stays null until the first DisplayData, which is why ClearUI tests it before use.
        /// </summary>
        private System.Data.DataSet _DsMain;

        public static AreaWorkBase MyAreaWorkBase = null;

        /// <summary>
        /// ID of the bill on screen. It stays empty until Display, Add, Save, Copy or a handleBill
        /// load sets it. Delete, Post, Cancel and the option rows written by SetBillData all take
        /// it from here.
        /// </summary>
        private String _BillID = "";
        #endregion

        #region 方法
        private Dorvitec.Generic.WebServiceDorvitecGeneric wsDorvitecGeneric = new Dorvitec.Generic.WebServiceDorvitecGeneric();
        /// <summary>
        /// Posted and cancelled flags of the loaded bill. Only DisplayData and ClearUI set them,
        /// and callers copy them into the toolbar before SetButtons.
        /// </summary>
        private Boolean _IsPosted = false;
        private Boolean _IsCancel = false;
        private System.Data.DataSet _MasterData = new DataSet();
        /// <summary>
        /// Set by DisplayData from SPromoEx.CheckCustomerRight for the loaded ID and set back to
        /// true by Add. Delete, Post, Cancel and opening tabPromo each refuse while it is false.
        /// </summary>
        Boolean HaveCustomerRight = true;//是否有店铺权限
        /// <summary>
        /// Bill ID given to the second constructor. When it is not empty, the Load handler opens
        /// that bill after the empty form is prepared.
        /// </summary>
        string _handleBill = "";
        /// <summary>
        /// True between a left mouse press and its release on the tab control. MouseMove resizes
        /// only while this is set.
        /// </summary>
        private Boolean IsRestSize = false;
        #region 类构造
        public FormPromotions10(FormConsoleBase parentForm)
        {
            InitializeComponent();
            MainConsole = parentForm;
            LoadThisWorkToFrame();

            // Starts read-only. This call toggles _FindTools, which LoadThisWorkToFrame creates,
            // so the order of the two calls matters.
            this.SetControlStatus(false);
        }

        /// <summary>
        /// Same set-up as the first constructor, plus a bill ID that the Load handler opens
        /// directly.
        /// </summary>
        public FormPromotions10(FormConsoleBase parentForm, string handleBill)
        {
            _handleBill = handleBill;
            InitializeComponent();
            MainConsole = parentForm;
            LoadThisWorkToFrame();
            this.SetControlStatus(false);
        }
        #endregion

        #region 初始化
        /// <summary>
        /// 加载工作台工具
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            DevExpress.Utils.WaitDialogForm wait = null;
            try
            {
                Language = MainConsole.globalDorvitec.LanguageID;
                this.ClearWorkTools();

                // The lookup pane goes on the left. Its focused-row event does not show a bill; it
                // opens the search dialog handled below.
                _FindTools = new LookupGridTools(this, ModuleID);
                _FindTools.WorkType = ShopWorkType.PromotionFind;
                this[ToolsPosition.Left] = _FindTools;

                _FindTools.FocusedRowChanged += new EventHandler<ObjectEventArgs>(LookupGridTools_FocusedRowChanged);

                // Toolbar on top, with export, import, print and barcode hidden and copy shown.
                // Cancel appears only when the current user holds the SpromoExUndoAction module
                // right.
                this[ToolsPosition.Top] = new ShopButtonTools(this, ModuleID);
                ShopButtonTools buttonTools = (ShopButtonTools)this[ToolsPosition.Top];
                buttonTools.ShowExportButton = false;
                buttonTools.ShowImportButton = false;
                buttonTools.ShowPrintButton = false;
                buttonTools.ShowBarcodeButton = false;
                buttonTools.ShowCancelButton = GlobalDorvitec.GlobalDorvitecObject.RightListObject.IsHaveModuleRight("SpromoExUndoAction");
                buttonTools.ShowCopyButton = true;

                this.LoadWorkTools();
            }
            catch (Exception ex)
            {
                // A failure while building the tools is shown as a message, so construction of the
                // form still completes.
                ExceptionManager.ShowMessage(ex.Message, this.Text, ex.ToString());
            }
            finally
            {
                if (wait != null) wait.Close(); wait = null;
            }
        }

        /// <summary>
        /// 查找窗口
        /// </summary>

        void LookupGridTools_FocusedRowChanged(object sender, ObjectEventArgs e)
        {
            // A focus change in the lookup pane opens FindPromo limited to type 10. On OK,
            // SPromoEx.Find runs with the dialog's filter table and its rows refill the pane; on
            // any other result the pane keeps its rows.
            FindPromo frm = new FindPromo(MainConsole.globalDorvitec);
            frm.Type = SPromoTypeID;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                System.Data.DataTable dt = SPromoEx.Find(frm.FilterTable);
                System.Data.DataTable tb = this._FindTools.DataSource;
                // The pane's own table is cleared and refilled in place, so its columns stay and
                // old search results are dropped.
                tb.Rows.Clear();
                foreach (DataRow dr in dt.Rows)
                {
                    DataRow nr = tb.NewRow();
                    nr["Bill"] = dr["SPromoID"];
                    nr["Posted"] = dr["Posted"];
                    // Dates are shown as yyyy-MM-dd text. Convert.ToDateTime throws on DBNull, so
                    // every found row needs its three date fields filled.
                    nr["Date"] = Convert.ToDateTime(dr["SPromo_Date"]).ToString("yyyy-MM-dd");
                    nr["Remark"] = dr["Remark"];
                    nr["Description"] = dr["Description"];
                    nr["SPromoTypeName"] = dr["SPromoTypeName"];
                    nr["Cancel"] = dr["Cancel"];
                    nr["TakeEffectDate"] = Convert.ToDateTime(dr["TakeEffectDate"]).ToString("yyyy-MM-dd");
                    nr["LapseDate"] = Convert.ToDateTime(dr["LapseDate"]).ToString("yyyy-MM-dd");
                    tb.Rows.Add(nr);
                }
                _FindTools.DataSource = tb;
            }
        }
        #endregion


        #region 载入及数据加载
        /// <summary>
        /// The steps run in a fixed order. DisplayData with an empty ID fills _DsMain and binds the
        /// grids, so GridSetting finds columns to hide and caption. ClearUI then needs _DsMain in
        /// order to empty the overlap rows. A bill ID from the constructor is shown afterwards, and
        /// the toolbar takes its posted state.
        /// </summary>
        private void FormPromotions8_Load(object sender, EventArgs e)
        {
            
            this.DisplayData("");
            this.GridSetting();

            this.ClearUI();
            this.SetControlStatus(false);
            if (_handleBill != "")
            {
                _BillID = _handleBill;
                DisplayData(_handleBill);
                ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
                ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
            }
        }
        /// <summary>
        /// 清空界面数据
        /// </summary>
        private void ClearUI()
        {
            // Each sub-control resets its own inputs. The form then sets its own flags, combo,
            // check boxes and status tags back to new-bill defaults.
            promoOptions1.Reset();
            promoMainInfo1.Reset();
            promoCustomerCondition1.Reset();
            promoGoodsCondition1.Reset();
            promoGoodsCondition2.Reset();
            showDataControl1.Reset();

            this._IsPosted = false;
            this._IsCancel = false;
            // Index 0 is the first price type item set in the designer.
            cboxPrictType.SelectedIndex = 0;
            chkOverlayAll.Checked = false;
            chkSuperposeDiscountTicket.Checked = false;


            txtIsPostedTag.Text = "未审核"; txtIsPostedTag.ForeColor = Color.Blue; this.txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;
            txtIsCancelTag.Text = "未取消"; txtIsCancelTag.ForeColor = Color.Blue; this.txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;
            // Only the overlap rows are emptied here. The other tables keep their rows until the
            // next DisplayData replaces _DsMain.
            if (_DsMain != null)
            {
                _DsMain.Tables["SPromoExOverlap"].Rows.Clear();
            }
        }
        /// <summary>
        /// 设置控件变灰
        /// </summary>
        /// <param name="enabled">true表示变灰，false表示变黑</param>
        private void SetControlStatus(bool enabled)
        {
            // Passing true unlocks every editor and locks the lookup pane; false does the reverse.
            // The grid's Editable option also decides whether the Down and Delete keys in
            // gvPromo_KeyDown add or remove rows.
            promoOptions1.Enabled = enabled;
            promoMainInfo1.Enabled = enabled;
            promoCustomerCondition1.SetControlStatus(enabled);
            promoGoodsCondition1.SetControlStatus(enabled);
            promoGoodsCondition2.SetControlStatus(enabled);
            gvPromo.OptionsBehavior.Editable = enabled;
            chkLoopCalculate.Enabled = enabled;
            cboxPrictType.Enabled = enabled;
            chkOverlayAll.Enabled = enabled;
            chkSuperposeDiscountTicket.Enabled = enabled;
            chkRestoreDpPrice.Enabled = enabled;
            // The overlap button ignores the argument and follows _BillState. It is on only in
            // Modify, so Append and NormalState leave it off. Callers must set _BillState before
            // calling this method.
            if (_BillState == ObjectState.Modify)
            {
                btnRepeat.Enabled = true;
            }
            else
            {
                btnRepeat.Enabled = false;
            }
            cmbPriceSortType.Enabled = enabled;
            // The lookup pane is always the opposite of the editors, so a different bill cannot be
            // picked in the middle of an edit.
            _FindTools.Enabled = !enabled;
        }
        #endregion

        #region 保存 检查 设置保存值
        /// <summary>
        /// 按下保存按钮的动作
        /// </summary>
        /// <returns></returns>
        private bool ButtionSaveMethod()
        {
            // Returns before _DsMain is touched when any check fails or the user declines a
            // prompt.
            if (!this.CheckSaveData())
                return false;
            // Header and option rows are written first, so the rights check and the save see the
            // complete set.
            this.SetBillData(_DsMain);
            // The store table is copied into a new DataSet because a DataTable that already
            // belongs to _DsMain cannot be added to a second DataSet.
            System.Data.DataTable cusTable = _DsMain.Tables["SPromoExCustomer"].Copy();
            DataSet cusDataSet = new DataSet();
            cusDataSet.Tables.Add(cusTable);
            if (!Torvoza.Fgs.Agent.SPromoEx.CheckCustomerRight(MainConsole.globalDorvitec.UserID, cusDataSet))
            {
                Dorvitec.Common.Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
                return false;
            }

            // Modify saves over the existing bill. Any other state, Append included, saves as a
            // new bill.
            Boolean _IsEdition = false;
            if (this._BillState == ObjectState.Modify)
                _IsEdition = true;
            // Save returns the ID it stored. That ID becomes the current bill and drives the
            // reload, so the screen shows the stored bill.
            _BillID = SPromoEx.Save(_DsMain, _IsEdition, promoMainInfo1.SPromoID, MainConsole.globalDorvitec.UserID);
            promoMainInfo1.SPromoID = _BillID;
            DisplayData(_BillID);
            return true;
        }

        /// <summary>
        /// 检查保存数据
        /// </summary>
        private bool CheckSaveData()
        {
            // When SpDateType is 2, the year, month and day lists must each have a row. The first
            // empty list stops the check with its own message.
            if (promoMainInfo1.SpDateType == 2)
            {
                if (!Dorvitec.Generic.GenericObject.IsHasRow(promoMainInfo1.YearDataSource))
                {
                    Dorvitec.Common.Utility.ShowMessage("请选择促销年份", "数据检查");
                    return false;
                }

                if (!Dorvitec.Generic.GenericObject.IsHasRow(promoMainInfo1.MonthDataSource))
                {
                    Dorvitec.Common.Utility.ShowMessage("请选择促销月份", "数据检查");
                    return false;
                }

                if (!Dorvitec.Generic.GenericObject.IsHasRow(promoMainInfo1.DayDataSource))
                {
                    Dorvitec.Common.Utility.ShowMessage("请选择促销日期", "数据检查");
                    return false;
                }
            }
            // Equal dates pass. Only a lapse date earlier than the effect date is refused.
            if (promoMainInfo1.TakeEffectDate > promoMainInfo1.LapseDate)
            {
                Dorvitec.Common.Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }

            // Allowed range is above 0 and up to 1. For example, 0.8 and 1 pass, while 0 and 1.2
            // fail.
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
            // When no store is chosen, agent mode refuses outright and opens the channel tab.
            // Otherwise the user may accept all stores, and answering No returns to tab 0.
            if (!this.checkCustomer())
            {
                if (GlobalDorvitec.IsAgentMode == false)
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

            // Missing goods conditions only trigger a question. Yes saves with no condition rows;
            // No opens tab 1.
            if (!this.checkGoodsCondition())
            {
                if (Dorvitec.Common.Utility.ShowMessage("没有选择促销货品条件，是否按所有货品进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlDorvitec1.SelectedTabPageIndex = 1;
                    return false;
                }
            }

            // Checked last, so the store and goods questions come before the method-row check.
            if (!this.checkPromoMathod())
            {
                Dorvitec.Common.Utility.ShowMessage("促销方式的数量(条件)和价格不能为零", "数据检查");
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// 买一送一（同类）促销方式保存时判断条件，不能为零
        /// </summary>
        /// <returns></returns>
        private bool checkPromoMathod()
        {
            // Reads the table bound to dgPromo. A missing or empty table fails, and so does any
            // live row whose ConditionQuantity or Price is 0. Example: rows (2, 99) and (3, 0)
            // fail on the second row. A new row left untouched also fails, because
            // gvPromo_InitNewRow seeds both values with 0.
            System.Data.DataTable localDataTable;
            decimal quantity;
            decimal price;
            localDataTable = (DataTable)dgPromo.DataSource;
            if (!Dorvitec.Generic.GenericObject.IsHasRow(localDataTable))
            {                
                return false;
            }
            quantity = 0; price = 0;
            foreach (DataRow localDataRow in localDataTable.Rows)
            {
                // Deleted rows are skipped because reading their current values throws
                // DeletedRowInaccessibleException.
                if (localDataRow.RowState == DataRowState.Deleted)
                    continue;
                quantity = Dorvitec.Generic.GenericObject.ConvertToDecimal(localDataRow["ConditionQuantity"]);
                price = Dorvitec.Generic.GenericObject.ConvertToDecimal(localDataRow["Price"]);
                if (quantity == 0 || price == 0)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// 是否设置了促销店铺
        /// </summary>
        /// <returns></returns>
        private bool checkCustomer()
        {
            // True when the store table in _DsMain has at least one row. checkGoodsCondition runs
            // the same test on the goods condition table.
            System.Data.DataTable localDataTable;
            localDataTable = this._DsMain.Tables["SPromoExCustomer"];
            if (!Dorvitec.Generic.GenericObject.IsHasRow(localDataTable))
                return false;
            return true;
        }
        /// <summary>
        /// 是否设置了促销货品条件
        /// </summary>
        /// <returns></returns>
        private bool checkGoodsCondition()
        {
            System.Data.DataTable localDataTable;
            localDataTable = this._DsMain.Tables["SPromoExGoodsCondition"];
            if (!Dorvitec.Generic.GenericObject.IsHasRow(localDataTable))
                return false;
            return true;
        }
        /// <summary>
        /// 是否设置了促销货品内容
        /// </summary>
        /// <returns></returns>
        private bool checkGoodsContent()
        {
            System.Data.DataTable localDataTable;
            localDataTable = this._DsMain.Tables["SPromoExGoodsContent"];
            if (!Dorvitec.Generic.GenericObject.IsHasRow(localDataTable))
                return false;
            return true;
        }
        /// <summary>
        /// 设置保存数据的值
        /// </summary>
        /// <param name="ds"></param>
        private void SetBillData(System.Data.DataSet ds)
        {
            // The header table is cleared and rebuilt as a single row from the main-info control,
            // so repeated saves never stack header rows. The row is added to the table before its
            // fields are filled.
            ds.Tables["SPromoEx"].Rows.Clear();
            System.Data.DataRow dr = ds.Tables["SPromoEx"].NewRow();
            ds.Tables["SPromoEx"].Rows.Add(dr);
            dr["SPromoID"] = promoMainInfo1.SPromoID;
            dr["Description"] = promoMainInfo1.Description;
            dr["Manual_ID"] = promoMainInfo1.Manual_ID;
            dr["Remark"] = promoMainInfo1.Remark;
            dr["SPromo_Date"] = promoMainInfo1.SPromo_Date;
            dr["TakeEffectDate"] = promoMainInfo1.TakeEffectDate;
            dr["LapseDate"] = promoMainInfo1.LapseDate;
            // The type comes from the constant, not from a control, so every bill saved here is
            // type 10.
            dr["SPromoTypeID"] = SPromoTypeID;
            dr["BalanceDiscount"] = promoMainInfo1.BalanceDiscount;
            dr["ChannelID"] = GlobalDorvitec.ChannelID;
            dr["Priority"] = promoMainInfo1.Priority;
            dr["Exclusive"] = promoMainInfo1.Exclusive;

            // Options are stored as name/value rows. Clearing the table first means each save
            // writes one fresh set of 14 rows: ten flags, PriceType and three integers.
            ds.Tables["SPromoExProp"].Rows.Clear();
            // Only the text 吊牌价 gives true, stored as 1. 零售价 gives 0, which DisplayData reads back
            // as index 0 of the same combo.
            bool pricetype = cmbPriceSortType.Text.Trim() == "吊牌价" ? true : false;
            // The flag array and the name array are matched by position. A new option has to be
            // added to both arrays at the same index.
            bool[] param = new bool[] { promoOptions1.CantExchange, promoOptions1.CantUseValueCard, promoOptions1.OnlyVip, promoOptions1.VipNotDiscount, promoOptions1.VipNotIntegral, chkLoopCalculate.Checked, pricetype, this.chkOverlayAll.Checked, this.chkSuperposeDiscountTicket.Checked, chkRestoreDpPrice.Checked };
            string[] fieldName = new string[] { "CantExchange", "CantUseValueCard", "OnlyVip", "VipNotDiscount", "VipNotIntegral", "LoopCalculate", "PriceSortType", "OverlayAll", "SuperposeDiscountTicket", "RestoreDpPrice" };
            for (int i = 0; i < param.Length; i++)
            {
                DataRow drProp = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(drProp);
                // Option rows are keyed by _BillID while the header row uses
                // promoMainInfo1.SPromoID. Add, Display and Save set both to the same value.
                drProp["SPromoID"] = _BillID;
                drProp["Name"] = fieldName[i];
                drProp["Value"] = param[i] ? "1" : "0";
            }
            DataRow drPrictType = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(drPrictType);
            drPrictType["SPromoID"] = _BillID;
            drPrictType["Name"] = "PriceType";
            // Stored as the combo index, 0 or 1 for the two designer items. DisplayData puts it
            // back into SelectedIndex.
            drPrictType["Value"] = cboxPrictType.SelectedIndex;

            // Integer settings are the date type and the group type of each goods control. They
            // are stored as numbers rather than 1/0 flags.
            int[] otherparam = new int[] {promoMainInfo1.SpDateType, promoGoodsCondition1.GroupType ,promoGoodsCondition2.GroupType};
            string[] otherfieldName = new string[] {"SpDateType", "GoodsConditionGroupType" ,"GoodsContentGroupType"};
            for (int i = 0; i < otherparam.Length; i++)
            {
                DataRow drProp = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(drProp);
                drProp["SPromoID"] = _BillID;
                drProp["Name"] = otherfieldName[i];
                drProp["Value"] = otherparam[i];
            }
        }
        #endregion

        #region 数据展现
        /// <summary>
        /// 显示数据
        /// </summary>
        /// <param name="id"></param>
        private void DisplayData(string id)
        {
            // Loads the bill for id and pushes every table and option value into the controls. The
            // tab control returns to page 0, and the store right is recomputed for this id. With
            // no header row the form is cleared, but the loaded tables are still bound, so the
            // grids always have a source.
            _DsMain = SPromoEx.SelectByID(id);
            if (tabControlDorvitec1.SelectedTabPageIndex != 0)
                tabControlDorvitec1.SelectedTabPageIndex = 0;
            HaveCustomerRight = SPromoEx.CheckCustomerRight(MainConsole.globalDorvitec.UserID, id);
            if (_DsMain.Tables[0].Rows.Count > 0)
            {
                // Only the first header row is read.
                System.Data.DataRow dr = _DsMain.Tables[0].Rows[0];
                string tsp = Dorvitec.Generic.GenericObject.ConvertToString(dr["SPromoTypeID"]);
                promoMainInfo1.SPromoExTypeID = Dorvitec.Common.Utility.GetSPromoExTypeByID(tsp);
                // Option values are found by name in SPromoExProp through Utility.GetPromoOption.
                // The names are the same ones SetBillData writes.
                chkRestoreDpPrice.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"],"RestoreDpPrice"));
                promoMainInfo1.SPromoID = GenericObject.ConvertToString(dr["SPromoID"]);//单号显示
                promoMainInfo1.Description = Dorvitec.Generic.GenericObject.ConvertToString(dr["Description"]);
                promoMainInfo1.Manual_ID = Dorvitec.Generic.GenericObject.ConvertToString(dr["Manual_ID"]);
                promoMainInfo1.Remark = Dorvitec.Generic.GenericObject.ConvertToString(dr["Remark"]);
                promoMainInfo1.SPromo_Date = Convert.ToDateTime(dr["SPromo_Date"]);
                promoMainInfo1.TakeEffectDate = Convert.ToDateTime(dr["TakeEffectDate"]);
                promoMainInfo1.LapseDate = Convert.ToDateTime(dr["LapseDate"]);
                promoMainInfo1.BalanceDiscount = GenericObject.ConvertToDecimal(dr["BalanceDiscount"]);
                promoMainInfo1.Exclusive = GenericObject.ConvertToBoolean(dr["Exclusive"]);
                promoMainInfo1.Priority = Dorvitec.Generic.GenericObject.ConvertToString(dr["Priority"]);
                // These two flags decide the status tags below and the toolbar state that the
                // callers set.
                this._IsPosted = GenericObject.ConvertToBoolean(dr["Posted"]);
                this._IsCancel = GenericObject.ConvertToBoolean(dr["Cancel"]);
                Utility.ShowOperator(this.showDataControl1, dr);
            }
            else
            {
                // With no header row the defaults are restored, and the option reads below still
                // run against the loaded tables.
                this.ClearUI();
            }
            promoMainInfo1.SPromoExTypeID = this.MainConsole.Text;
            // Date lists are bound as tables, so the row checks in CheckSaveData read the entries
            // the user picked.
            promoMainInfo1.YearDataSource = _DsMain.Tables["SPromoExYear"];
            promoMainInfo1.MonthDataSource = _DsMain.Tables["SPromoExMonth"];
            promoMainInfo1.DayDataSource = _DsMain.Tables["SPromoExDay"];
            promoMainInfo1.WeekDataSource = _DsMain.Tables["SPromoExWeek"];
            promoMainInfo1.TimeDataSource = _DsMain.Tables["SPromoExTime"];
            promoMainInfo1.SpDateType = Dorvitec.Generic.GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SpDateType"));

            promoOptions1.CantExchange = Dorvitec.Generic.GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantExchange"));
            promoOptions1.CantUseValueCard = Dorvitec.Generic.GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantUseValueCard"));
            promoOptions1.OnlyVip = Dorvitec.Generic.GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OnlyVip"));
            promoOptions1.VipNotDiscount = Dorvitec.Generic.GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotDiscount"));
            promoOptions1.VipNotIntegral = Dorvitec.Generic.GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotIntegral"));

            chkLoopCalculate.Checked = Dorvitec.Generic.GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "LoopCalculate"));
            cboxPrictType.SelectedIndex = Dorvitec.Generic.GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "PriceType"));

            // Read as an index into the two-item combo. 1 selects 吊牌价 and 0 selects 零售价, matching
            // the values SetBillData writes.
            cmbPriceSortType.SelectedIndex = Dorvitec.Generic.GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "PriceSortType"));
            chkOverlayAll.Checked = Dorvitec.Generic.GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OverlayAll"));
            chkSuperposeDiscountTicket.Checked = Dorvitec.Generic.GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SuperposeDiscountTicket"));

            promoCustomerCondition1.DataSource = _DsMain.Tables["SPromoExCustomer"];

            promoGoodsCondition1.DataSource = _DsMain.Tables["SPromoExGoodsCondition"];
            promoGoodsCondition1.GroupType = Dorvitec.Generic.GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsConditionGroupType"));

            promoGoodsCondition2.DataSource = _DsMain.Tables["SPromoExGoodsContent"];
            promoGoodsCondition2.GroupType = Dorvitec.Generic.GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsContentGroupType"));
            
            // Promotion-method rows bind to gvPromo, so edits in the grid change this table in
            // _DsMain.
            dgPromo.DataSource = _DsMain.Tables["SPromoExSpType10"];
            // The posted tag turns red with the posted text, or blue with the unposted text. The
            // cancel tag below follows the same colour scheme.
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

            // btnRepeat_Click hands this same overlap table to FormGetOverlap.
            dgRepeat.DataSource = _DsMain.Tables["SPromoExOverlap"];
        }
        /// <summary>
        /// Grid设置
        /// </summary>
        private void GridSetting()
        {


            #region

            // Columns exist only after a table is bound, so each block is skipped while its grid
            // has no source. This is why the Load handler calls DisplayData before GridSetting.
            if (dgPromo.DataSource != null)
            {
                this.gvPromo.Columns["SPromoID"].Visible = false;
                this.gvPromo.Columns["Surcharge"].Visible = false;
                this.gvPromo.Columns["ConditionQuantity"].Caption = "数量(条件)";
                this.gvPromo.Columns["SPromoQuantity"].Caption = "数量";
            }

            // Sorting is turned off, so rows keep the order of the bound table.
            this.gvPromo.OptionsCustomization.AllowSort = false;
            #endregion

            #region 叠加询问
            // Overlap grid: the ID and type code columns are hidden, and the rest get display
            // captions.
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
        #endregion

        #region 其它操作 删除 审核 复制 取消
        /// <summary>
        /// 删除方法
        /// </summary>
        private void ButtonDeleteMethod()
        {
            // Deletes the bill by _BillID for the current user and reports success. The caller
            // clears the screen afterwards.
            Torvoza.Fgs.Agent.SPromoEx.DeleteByID(_BillID, MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("删除成功", "提示信息");
        }

        /// <summary>
        /// 审核方法
        /// </summary>
        private void ButtonPostMethod()
        {
            // Posts the bill by _BillID for the current user. The caller then reloads it to pick
            // up the new flags.
            Torvoza.Fgs.Agent.SPromoEx.Post(_BillID, MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("审核成功", "提示信息");
        }
        /// <summary>
        /// 复制方法
        /// </summary>
        private void ButtonCopyMethod()
        {
            // A bill must be on screen. A bill whose Operator is another user is refused, while an
            // empty Operator is allowed. The working set is saved as a new bill, with isEdition
            // false. The new ID is shown only if the user chooses to jump to it; otherwise the
            // original bill stays on screen.
            if (_BillID == string.Empty)
            {
                Dorvitec.Common.Utility.ShowMessage("请选择需要复制的单据!", "提示"); 
                return;
            }
            if (_DsMain != null && _DsMain.Tables[0].Rows.Count > 0)
            {
                if (Dorvitec.Generic.GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != MainConsole.globalDorvitec.UserID 
                    && Dorvitec.Generic.GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != "")
                {
                    Dorvitec.Common.Utility.ShowMessage("不能复制非当前用户制作的单!", "提示"); 
                    return;
                }
            }
            if (DevExpress.XtraEditors.XtraMessageBox.Show("确认复制当前单据吗?", "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                string myNewBillID = "";
                myNewBillID = SPromoEx.Save(_DsMain, false, promoMainInfo1.SPromoID, MainConsole.globalDorvitec.UserID);
                if (DevExpress.XtraEditors.XtraMessageBox.Show(String.Format("生成单据[{0}],是否定位该单？", myNewBillID), "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    _BillID = myNewBillID;
                    DisplayData(myNewBillID);
                    ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
                    
                }
            }
        }
        /// <summary>
        /// 取消当前单据
        /// </summary>
        private void ButtonCancelMethod()
        {
            // Cancels the bill, then records an operate log entry carrying the bill ID.
            Torvoza.Fgs.Agent.SPromoEx.Cancel(_BillID, MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("取消成功", "提示信息");
            Torvoza.Eip.BusinessCommon.RecordOperateLogData((short)Torvoza.Eip.BusinessCommon.EnLogModuleID.VIP, "RentaNor.dll", "买一送一(同类货品)", "取消", _BillID, "");
        }
        #endregion

		/***********************************
		 * 方法名称：ButtonsClick
		 * 功能简介：由各个工具按钮引用，为各个按钮定义动作
		 * 编写时间：2006-06-15
		 **********************************/
        public override bool ButtonsClick(ButtonDorvitec button, EventArgs e)
        {
            // The base handler runs first. Delete, Post and Reset return false when the user
            // answers No, and Save returns false when its checks fail. Every other path returns
            // true.
            bool RetrunValue = true;
            base.ButtonsClick(button, e);
            switch (button.ButtonName)
            {
                case "Display":
                    this._BillState = ObjectState.NormalState;
                    // For Display, the event args carry the chosen bill ID in ObjectDorvitec.
                    this._BillID = (string)((ObjectEventArgs)(e)).ObjectDorvitec;
                    DisplayData(this._BillID);
                    ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = this._IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.Top]).IsCancel = this._IsCancel;
                    ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
                    SetControlStatus(false);
                    break;
                case "Add":
                    // Editors are unlocked before ClearUI resets them. A new number is then
                    // fetched with the arguments shown, so the bill has its ID before the first
                    // save.
                    this._BillState = ObjectState.Append;
                    ((ShopButtonTools)this[ToolsPosition.Top]).IsReset = false;
                    SetControlStatus(true);
                    this.ClearUI();
                    this._BillID = Torvoza.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "");
                    promoMainInfo1.SPromoID = this._BillID;
                    promoMainInfo1.SPromoExTypeID = Dorvitec.Common.Utility.GetSPromoExTypeByID(SPromoTypeID);
                    // A new bill starts with the right granted until a stored bill is loaded.
                    HaveCustomerRight = true;

                    break;
                case "Modify":
                    // Modify keeps the loaded data and only unlocks it. The state is set before
                    // SetControlStatus, which reads it to enable btnRepeat.
                    this._BillState = ObjectState.Modify;
                    SetControlStatus(true);
                    ((ShopButtonTools)this[ToolsPosition.Top]).IsReset = false;
                    break;
                case "Delete":
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否删除", "询问",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // Rights are checked only after the user confirms. Without the right, the
                        // case breaks out and still returns true.
                        if (!HaveCustomerRight)
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                            break;
                        }

                        ((ShopButtonTools)this[ToolsPosition.Top]).IsReset = true;
                        ((BillOperateEventArgs)(e)).BillID = _BillID;
                        // The bill ID was placed in the event args for the toolbar before the
                        // delete, and the screen is cleared afterwards.
                        ButtonDeleteMethod();
                        ClearUI();
                    }
                    else
                        RetrunValue = false;
                    break;
                case "Post":
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否审核", "询问",
                      MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                      MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                            break;
                        }


                        // After posting, the tag is marked posted at once. DisplayData then
                        // reloads the stored flags, which the toolbar receives.
                        this.ButtonPostMethod();
                        this.txtIsPostedTag.Text = "审核"; txtIsPostedTag.ForeColor = Color.Red;
                        this.txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;
                        DisplayData(_BillID);
                        ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = this._IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
                    }
                    else
                        RetrunValue = false;
                    break;
                case "Save":
                    // On success the form becomes read-only in NormalState. On failure it stays
                    // editable and keeps the user's input.
                    RetrunValue = this.ButtionSaveMethod();
                    if (RetrunValue)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this._BillState = ObjectState.NormalState;
                        this.SetControlStatus(false);
                        ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = this._IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
                    }
                    break;
                case "Reset":
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否撤消", "询问",
                      MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                      MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {

                        // Reset reloads the bill by the main-info ID, which discards unsaved edits
                        // in _DsMain, and locks the editors again.
                        this._BillState = ObjectState.NormalState;
                        ((ShopButtonTools)this[ToolsPosition.Top]).IsReset = true;
                        this.DisplayData(this.promoMainInfo1.SPromoID);
                        this.SetControlStatus(false);
                    }
                    else
                        RetrunValue = false;
                    break;

                case "Print":
                    break;
                case "Cancel":
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否取消", "询问",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                            break;
                        }

                        // Cancels the bill and reloads it, so the toolbar gets the stored posted
                        // and cancelled flags.
                        this.ButtonCancelMethod();                        
                        DisplayData(_BillID);
                        ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = this._IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Top]).IsCancel = this._IsCancel;
                        ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
                        this.txtIsCancelTag.Text = "取消"; txtIsCancelTag.ForeColor = Color.Red;
                        this.txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
                    }
                    break;
                case "Close":
                    // Closes the hosting console form, not only this work area.
                    this.MainConsole.Close();
                    break;
                case "Copy":
                    this.ButtonCopyMethod();
                    break;
                default:
                    break;
            }
            return RetrunValue;
        }
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            // Every key from the console is marked as not handled.
            e.Handled = false;
        }

        private void gvPromo_KeyDown(object sender, KeyEventArgs e)
        {
            // Down on the last row, or in an empty grid, commits the open editor and appends a
            // row, which gvPromo_InitNewRow then seeds. This works only while the grid is
            // editable.
            if (e.KeyCode == Keys.Down)
            {
                if (gvPromo.OptionsBehavior.Editable == true &&
                    (gvPromo.FocusedRowHandle == gvPromo.RowCount - 1 || gvPromo.RowCount == 0))
                {
                    gvPromo.PostEditor();
                    gvPromo.AddNewRow();
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete does nothing on an empty or read-only grid. Otherwise it asks first, with
                // No as the default answer.
                if (gvPromo.RowCount == 0)
                {
                    return;
                }
                if (!gvPromo.OptionsBehavior.Editable)
                {
                    return;
                }

                if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否删除", "询问",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    gvPromo.DeleteRow(gvPromo.FocusedRowHandle);
                }

            }
        }

        private void gvPromo_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // New rows start with zero quantity, surcharge and price. checkPromoMathod rejects
            // such a row until quantity and price are filled in.
            gvPromo.SetRowCellValue(e.RowHandle, "ConditionQuantity", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "Surcharge", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "Price", 0);
        }

        private void gvPromo_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Skips when an earlier check has already rejected the value.
            if (!e.Valid)
            {
                return;
            }
            string value = Convert.ToString(e.Value);
            // The entered value is looked up among the ConditionQuantity values in the grid, and a
            // match rejects the edit. For example, entering 2 is refused when another row already
            // holds 2.
            bool flag = Dorvitec.Common.Utility.IsExistsSameRecord(this.dgPromo, gvPromo, "ConditionQuantity", value);
            if (flag == true)
            {
                e.Valid = false;
                e.ErrorText = "数量(条件)不能重复,请检查！";
               
            }
        }

        private void btnRepeat_Click(object sender, EventArgs e)
        {
            // Passes the bill ID and the same overlap table that dgRepeat shows, then waits for
            // the modal dialog to close.
            FormGetOverlap frm = new FormGetOverlap(this.promoMainInfo1.SPromoID, _DsMain.Tables["SPromoExOverlap"]);
            frm.ShowDialog();
        }

        private void tabControlDorvitec1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // Only the promotion-method page is guarded. Cancelling the change keeps the current
            // page selected.
            if (e.Page.Equals(this.tabPromo))
            {
                if (!HaveCustomerRight)
                {
                    Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许查看!", "提示");
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Cursor Y at the left press, in tab-control coordinates. MouseMove measures the drag from
        /// it.
        /// </summary>
        private Int32 y = 0;
        private void tabControlDorvitec1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IsRestSize = true;
                y = e.Y;
            }
        }

        private void tabControlDorvitec1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //拖动表格视图的框体改变表格视图的大小
            if (e.Button == MouseButtons.Left && IsRestSize)
            {
                //限定上下限度，是下拉菜单上下位置有一定范围
                if (this.tabControlDorvitec1.Height + y - e.Y > 25 && this.tabControlDorvitec1.Location.Y + e.Y - y > 50)
                {
                    // Dragging up by d grows the height by d and raises the top by d, so the
                    // bottom edge stays put. Example: with a press at y 10 and a move to 4, a
                    // height of 145 becomes 151 and a top of 340 becomes 334. The guard above
                    // keeps the height above 25 and the top below 50.
                    this.tabControlDorvitec1.Height = this.tabControlDorvitec1.Height + y - e.Y;
                    this.tabControlDorvitec1.Location.Offset(0, e.Y - y);
                    // Location is replaced with a new Point whose X is 0.
                    this.tabControlDorvitec1.Location = new Point(0, this.tabControlDorvitec1.Location.Y + e.Y - y);
                }
                // The anchor stays at the press point, because the control moves with the cursor
                // and the cursor stays at that point relative to the control.
            }
        }

        private void tabControlDorvitec1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Release of the left button ends the drag, so later moves no longer resize.
                IsRestSize = false;
            }
        }
        #endregion

    }
}
