/*
 * Runs the editor for promotion bills of type "15", with VIP grade amount bands, discounts and
 * points. Everything hangs off one DataSet, _DsMain, which SPromoEx.SelectByID returns in
 * DisplayData. Its tables are bound straight to the child controls and grids, so edits land in
 * that DataSet. Toolbar clicks reach ButtonsClick, which moves _BillState between normal, add and
 * modify and calls the matching SPromoEx operation. Saving runs CheckSaveData, then SetBillData
 * writes the header and option rows into _DsMain, then a stripped copy is sent to SPromoEx.Save
 * and the bill is reloaded. HaveCustomerRight is recomputed on every load and gates delete, post,
 * cancel and the promo-method tab.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using Torvoza.Eip.BusinessControl;
using Dorvitec.Windows;
using Dorvitec.Common;
using Dorvitec.Generic;
using Dorvitec.Pos;
using Dorvitec.Generic.WsDorvitecModule;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Design;
using SPromoEx = Torvoza.Fgs.Agent.SPromoEx;

namespace RentaNor
{
    public partial class FormPromotions15 : AreaWorkBase
    {
        #region 全局变量区域
        /// <summary>
        /// ID of the bill on screen. It is set by Display, Add (new number), Save (returned ID),
        /// Copy and the opening handleBill. It is used as the SPromoID of the option rows and as
        /// the key for delete, post and cancel.
        /// </summary>
        private string _BillID = "";
        private Dorvitec.Generic.WsDorvitecGeneric.Customer[] _Customers;
        /// <summary>
        /// Right-hand lookup toolbar. Its DataSource table is refilled from the search dialog, and
        /// SetControlStatus disables it while the bill is being edited.
        /// </summary>
        private LookupGridTools _FindTools;
        private WebServiceDorvitecGeneric wsDorvitecGeneric = new WebServiceDorvitecGeneric();//WS操作基本信息函数
        /// <summary>
        /// The loaded bill. Tables[0] is read as the header row, and the named tables are bound to
        /// controls. It is replaced as a whole on every DisplayData, so every binding is reassigned
        /// there too.
        /// </summary>
        private DataSet _DsMain;
        /// <summary>
        /// Passed to both toolbars when they are built.
        /// </summary>
        private const string ModuleID = "SpromoVipDiscountIntegralForAmount";
        /// <summary>
        /// Written into the header row on save, sent to the search dialog as its type filter, and
        /// used to look up the type text on Add.
        /// </summary>
        private const string SPromoTypeID = "15";
        /// <summary>
        /// Mirrors the Posted column of the loaded header. It is pushed to the toolbar's IsPosted
        /// after Display, Save, Post, Copy and Cancel.
        /// </summary>
        private bool _IsPosted = false;
        private bool _IsCancel = false;//记录当前单据是否取消
        private DataSet _MasterData = new DataSet();

        /// <summary>
        /// Recomputed from SPromoEx.CheckCustomerRight in each DisplayData and set to true on Add.
        /// Delete, Post, Cancel and entering tabPromo are refused while it is false.
        /// </summary>
        private bool HaveCustomerRight = true;  //操作员是否有该单据中对应店铺的操作权限    Boolean
        /// <summary>
        /// Vertical mouse position inside the tab control at left-button press. It is the anchor
        /// for the drag-resize in tabControlDorvitec1_MouseMove.
        /// </summary>
        private int y;

        #endregion
        /// <summary>
        /// Bill ID given to the second constructor. When non-empty, the Load handler opens that
        /// bill.
        /// </summary>
        private string _handleBill = "";
        public static AreaWorkBase MyAreaWorkBase = null;
        /// <summary>
        /// InitializeComponent must run first so the controls exist. MainConsole must be set before
        /// LoadThisWorkToFrame, which reads its globalDorvitec. SetControlStatus comes last because
        /// it touches _FindTools, which LoadThisWorkToFrame creates.
        /// </summary>
        public FormPromotions15(FormConsoleBase parentForm)
        {
            InitializeComponent();
            MainConsole = parentForm;
            LoadThisWorkToFrame();
            this.SetControlStatus(false);



        }

        public FormPromotions15(FormConsoleBase parentForm, string handleBill)
        {
            // Stored before initialization so that FormPromotions8_Load, which runs later, can
            // find it and display that bill.
            _handleBill = handleBill;
            InitializeComponent();
            MainConsole = parentForm;
            LoadThisWorkToFrame();
            this.SetControlStatus(false);

        }

        #region 重载的基本方法

        /// <summary>
        /// 将本业务窗口装载到业务容器窗口中
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            DevExpress.Utils.WaitDialogForm dlg = null;
            try
            {
                // Takes the UI language from the hosting console.
                this.Language = MainConsole.globalDorvitec.LanguageID;

                // The toolbars are assigned through the indexer between ClearWorkTools and
                // LoadWorkTools, so any new tool must be added inside this span.
                this.ClearWorkTools();

                #region 查询工具栏初始化
                _FindTools = new LookupGridTools(this, ModuleID);
                _FindTools.WorkType = ShopWorkType.Promotions;
                this[ToolsPosition.Right] = _FindTools;
                // Selecting in the lookup toolbar opens the search dialog (see
                // LookupGridTools_FocusedRowChanged) rather than loading a bill directly.
                _FindTools.FocusedRowChanged += new EventHandler<ObjectEventArgs>(this.LookupGridTools_FocusedRowChanged);
                #endregion

                #region 单据操作工具栏初始化
                this[ToolsPosition.Left] = new ShopButtonTools(this, ModuleID);
                ShopButtonTools shopButtonTools = (ShopButtonTools)this[ToolsPosition.Left];                
                shopButtonTools.ShowExportButton = false;
                shopButtonTools.ShowImportButton = false;
                shopButtonTools.ShowPrintButton = false;
                shopButtonTools.ShowBarcodeButton = false;
                // The cancel button appears only for operators holding the "SpromoExUndoAction"
                // module right.
                shopButtonTools.ShowCancelButton = GlobalDorvitec.GlobalDorvitecObject.RightListObject.IsHaveModuleRight("SpromoExUndoAction");
                shopButtonTools.ShowCopyButton = true;
                #endregion

                this.LoadWorkTools();
            }
            catch (Exception e)
            {
                // Any failure while building the toolbars is shown to the user and swallowed, so
                // the constructor still goes on to SetControlStatus.
                ExceptionManager.ShowMessage(e.Message, this.Text, e.ToString());
            }
            finally
            {
                if (dlg != null)
                {
                    dlg.Close();
                }
                dlg = null;
            }
        }

        /// <summary>
        /// 清除单号窗口消息
        /// </summary>
        private void LookupGridTools_FocusedRowChanged(object sender, ObjectEventArgs e)
        {

            // Opens the FindPromo search dialog restricted to type "15". When the dialog returns
            // OK, the rows from SPromoEx.Find are copied into the lookup toolbar's table.
            FindPromo f = new FindPromo(MainConsole.globalDorvitec);
            f.Type = SPromoTypeID;
            
            if (f.ShowDialog() == DialogResult.OK)
            {

                DataTable dt = SPromoEx.Find(f.FilterTable);
                DataTable dtBill = _FindTools.DataSource;
                // Old results are cleared first, so each search replaces the list instead of
                // appending to it.
                dtBill.Rows.Clear();
                foreach (DataRow row in dt.Rows)
                {
                    DataRow rowBill;
                    rowBill = dtBill.NewRow();
                    rowBill["Bill"] = row["SPromoID"];
                    rowBill["Posted"] = row["Posted"];
                    // Dates are stored as "yyyy-MM-dd" text in the toolbar table, so they show
                    // without a time part.
                    rowBill["Date"] = Convert.ToDateTime(row["SPromo_Date"]).ToString("yyyy-MM-dd");

                    rowBill["Remark"] = row["Remark"];
                    rowBill["Description"] = row["Description"];
                    rowBill["SPromoTypeName"] = row["SPromoTypeName"];
                    rowBill["Cancel"] = row["Cancel"];
                    rowBill["TakeEffectDate"] = Convert.ToDateTime(row["TakeEffectDate"]).ToString("yyyy-MM-dd");
                    rowBill["LapseDate"] = Convert.ToDateTime(row["LapseDate"]).ToString("yyyy-MM-dd");
                    dtBill.Rows.Add(rowBill);
                }
                // The filled table is assigned back to the toolbar.
                _FindTools.DataSource = dtBill;
            }
        }
        /// <summary>
        /// Loads an empty bill first so dgPromo and dgRepeat get data sources. GridSetting reads
        /// gvPromo.Columns["VipGrade"] unconditionally, and that column exists only once the grid
        /// is bound.
        /// </summary>
        private void FormPromotions8_Load(object sender, EventArgs e)
        {
            DisplayData("");            

            GridSetting();
            // Leaves the form blank and read-only until a bill is displayed or Add is pressed.
            ClearUI();
            SetControlStatus(false);
            // Opened for a given bill: display it and put the toolbar into its normal state with
            // the right posted flag.
            if (_handleBill != "")
            {
                _BillID = _handleBill;
                DisplayData(_handleBill);               
                ((ShopButtonTools)this[ToolsPosition.Left]).IsPosted = _IsPosted;
                ((ShopButtonTools)this[ToolsPosition.Left]).SetButtons("NormalState");
            }
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        private void ClearUI()
        {      
            // Resets the child controls and the status tags. In _DsMain only the overlap and
            // type-15 rows are cleared; the table schemas and their grid bindings stay.
            promoOptions1.Reset();
            promoMainInfo1.Reset();
            promoCustomerCondition1.Reset();
            showDataControl1.Reset();
            if (_DsMain != null)
            {
                _DsMain.Tables["SPromoExOverlap"].Rows.Clear(); 
                _DsMain.Tables["SPromoExSpType15"].Rows.Clear();
            }
            _IsPosted = false;
            _IsCancel = false;            
            // Index 0 is "0 - 生意额". SetBillData stores the selected index as PriceType, so item
            // order fixes the stored values 0, 1 and 2.
            cboxPrictType.SelectedIndex = 0;
            chkOverlayAll.Checked = false;
            txtIsPostedTag.Text = "未审核";
            txtIsPostedTag.ForeColor = Color.Blue;
            txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;
            txtIsCancelTag.Text = "未取消";
            txtIsCancelTag.ForeColor = Color.Blue;
            txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;                           
        }

        /// <summary>
        /// 设置控件状态
        /// </summary>
        /// <param name="enabled"></param>
        private void SetControlStatus(bool enabled)
        {
            // true means editing: the editors are switched on and the lookup toolbar is switched
            // off, and false does the reverse.
            promoOptions1.Enabled = enabled;
            promoMainInfo1.Enabled = enabled;
            promoCustomerCondition1.SetControlStatus(enabled);
            gvPromo.OptionsBehavior.Editable = enabled;
            cboxPrictType.Enabled = enabled;
            // The overlap button follows _BillState, not the parameter. It is on only in
            // ModifyState, so a new unsaved bill (AddState) and a saved one (NormalState) both
            // leave it off. Callers must set _BillState before calling this.
            if (_BillState ==  ObjectState.ModifyState)
            {                
                btnRepeat.Enabled =true;  
            }
            else
                btnRepeat.Enabled = false;

            _FindTools.Enabled=!enabled;
            // OverlayAll is saved as one of the option rows (see SetBillData).
            chkOverlayAll.Enabled = enabled;
        }
        #endregion

        #region 单据操作函数

        /// <summary>
        /// 保存订单
        /// </summary>
        private bool ButtionSaveMethod()
        {
            // Returns false when validation or the shop-rights check fails. Otherwise it saves,
            // reloads the bill and returns true.
            if (!CheckSaveData())
            {
                return false;
            }
            else
            {
                // Writes the header and option rows into _DsMain itself. They stay rewritten even
                // if the rights check below stops the save.
                SetBillData(_DsMain);
                // Copied because a DataTable can belong to only one DataSet; adding the original
                // table to CheckDs would throw.
                DataTable dtCustomer = _DsMain.Tables["SPromoExCustomer"].Copy();
                System.Data.DataSet CheckDs = new System.Data.DataSet();
                CheckDs.Tables.Add(dtCustomer);
                if (!SPromoEx.CheckCustomerRight(MainConsole.globalDorvitec.UserID, CheckDs))
                {
                    Dorvitec.Common.Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
                    return false;
                }
                // The save goes from a copy, so dropping columns does not touch the tables bound
                // to the grids.
                System.Data.DataSet dsSave = _DsMain.Copy();
                //保存数据时不需要回写的字段单独删除

                if (dsSave.Tables.Contains("SPromoExSpType15"))
                {
                    // Only the copy loses this column; the type-15 grid bound to _DsMain keeps it.
                    if (dsSave.Tables["SPromoExSpType15"].Columns.Contains("PaymentName"))
                    {
                        dsSave.Tables["SPromoExSpType15"].Columns.Remove("PaymentName");
                    }
                }

                // AddState and NormalState both save as a new bill; only ModifyState updates the
                // existing one.
                bool _IsModified = false;
                if (_BillState == ObjectState.ModifyState)
                    _IsModified = true;

                // The returned ID becomes the current bill. Reloading afterwards shows the stored
                // state, such as Posted and the operator, instead of what was typed.
                _BillID = SPromoEx.Save(dsSave, _IsModified, promoMainInfo1.SPromoID, MainConsole.globalDorvitec.UserID);
                promoMainInfo1.SPromoID = _BillID;

                DisplayData(_BillID);
                return true;
            }
        }

        /// <summary>
        /// 保存之前判断
        /// </summary>
        private bool CheckSaveData()
        {

            // The checks run in order and the first failure shows its message and returns false.
            // Date type 2 needs at least one year, month and day row.
            if (this.promoMainInfo1.SpDateType == 2)//以年月日为基准的时候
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

            // Equal dates pass; only an effective date after the lapse date fails.
            if (promoMainInfo1.TakeEffectDate > promoMainInfo1.LapseDate)
            {
                Dorvitec.Common.Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }

            // BalanceDiscount must lie in (0, 1]. For example 0.85 and 1 pass, while 0 and 1.2
            // fail.
            if (promoMainInfo1.BalanceDiscount > 1.00M || promoMainInfo1.BalanceDiscount <= 0.00M)
            {
                Dorvitec.Common.Utility.ShowMessage("商场额计算折扣要大于0并且不能大于1", "数据检查");
                return false;
            }

            if (promoMainInfo1.Priority == "")
            {
                Dorvitec.Common.Utility.ShowMessage("优先级必须设置", "数据检查");
                return false;
            }

            // On a bad band row the promo-method tab is brought forward so the user sees the grid.
            if (!checkPromoMathod())
            {
                Dorvitec.Common.Utility.ShowMessage("VIP等级，积分倍数", "数据检查");
                tabControlDorvitec1.SelectedTabPage = tabPromo;
                return false;
            }

            // With no shops chosen, outside agent mode the user may answer Yes to promote for all
            // shops and the save continues. In agent mode the save is always refused. Either
            // refusal returns to the first tab, the channel page.
            if (!checkCustomer())
            {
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

            return true;

        }

        /// <summary>
        /// Validates the band grid behind dgPromo. It fails if the table has no rows, or if any row
        /// not marked Deleted has an empty VipGrade or converts to 0 in MinAmount, MaxAmount,
        /// Discount or IntegralAmount. For example, a row with grade "A", amounts 100 to 500,
        /// discount 0.9 and integral 2 passes, while the same row with MaxAmount 0 fails.
        /// </summary>
        private bool checkPromoMathod()
        {
            DataTable dt = (DataTable)dgPromo.DataSource;
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }
            string VipGrade = "";//VIP等级
            decimal MinAmount = 0;//最小值
            decimal MaxAmount = 0;//最大值
            decimal disCount = 0;//折扣
            decimal IntegralAmount = 0;//积分倍数

            foreach (DataRow dr in dt.Rows)
            {
                // Deleted rows are skipped because reading their fields throws
                // DeletedRowInaccessibleException. Rows removed with the grid's Delete key can be
                // left in that state.
                if (dr.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                VipGrade = GenericObject.ConvertToString(dr["VipGrade"]);
                MinAmount = GenericObject.ConvertToDecimal(dr["MinAmount"]);
                MaxAmount = GenericObject.ConvertToDecimal(dr["MaxAmount"]);
                disCount = GenericObject.ConvertToDecimal(dr["Discount"]);
                IntegralAmount = GenericObject.ConvertToDecimal(dr["IntegralAmount"]);

                if (VipGrade == "" || MinAmount == 0 || MaxAmount == 0 || disCount == 0 || IntegralAmount == 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 检查有没有选择促销渠道
        /// </summary>
        /// <returns></returns>
        private bool checkCustomer()
        {
            // Channel selection counts as made when SPromoExCustomer has rows. That table is bound
            // to promoCustomerCondition1 in DisplayData.
            DataTable dt = _DsMain.Tables["SPromoExCustomer"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查有没有选择条件商品
        /// </summary>
        /// <returns></returns>
        private bool checkGoodsCondition()
        {
            DataTable dt = _DsMain.Tables["SPromoExGoodsCondition"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查有没有选择内容商品
        /// </summary>
        /// <returns></returns>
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
        /// 设置单据数据
        /// </summary>
        /// <param name="ds"></param>
        private void SetBillData(DataSet ds)
        {           
            // Rebuilds the header as exactly one fresh row from promoMainInfo1, so whatever header
            // row was loaded is discarded.
            ds.Tables["SPromoEx"].Rows.Clear();
            DataRow dr = ds.Tables["SPromoEx"].NewRow();
            ds.Tables["SPromoEx"].Rows.Add(dr);
            dr["SPromoID"] = promoMainInfo1.SPromoID;
            dr["Description"] = promoMainInfo1.Description;
            dr["Manual_ID"] = promoMainInfo1.Manual_ID;
            dr["Remark"] = promoMainInfo1.Remark;
            dr["SPromo_Date"] = promoMainInfo1.SPromo_Date;
            dr["TakeEffectDate"] = promoMainInfo1.TakeEffectDate;//生效日期
            dr["LapseDate"] = promoMainInfo1.LapseDate;
            dr["BalanceDiscount"] = promoMainInfo1.BalanceDiscount;
            // The type is always written as "15" whatever the loaded header held.
            dr["SPromoTypeID"] = SPromoTypeID;
            dr["Priority"] = promoMainInfo1.Priority;
            dr["Exclusive"] = promoMainInfo1.Exclusive;
            dr["ChannelID"] = GlobalDorvitec.ChannelID;

            // Options are stored as name/value rows, and the table is rebuilt from scratch on each
            // save. BoolOption and BoolOptionValue are parallel arrays, so their order must match.
            // For example, OnlyVip checked gives Name "OnlyVip" and Value "1".
            ds.Tables["SPromoExProp"].Rows.Clear();
            bool[] BoolOption =
	        {
                promoOptions1.CantExchange,
                promoOptions1.CantUseValueCard ,
                promoOptions1.OnlyVip,
                promoOptions1.VipNotDiscount ,
                promoOptions1.VipNotIntegral,
                chkOverlayAll.Checked
            };
            string[] BoolOptionValue =
	        {
                "CantExchange",            
                "CantUseValueCard"  ,
                "OnlyVip"   ,
                "VipNotDiscount" ,
                "VipNotIntegral",
                "OverlayAll"
            };
            for (int i = 0; i < BoolOption.Length; i++)
            {
                DataRow TempRow = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(TempRow);
                // In Add, _BillID equals the number placed in promoMainInfo1.SPromoID, so option
                // rows and header share one ID.
                TempRow["SPromoID"] = _BillID;
                TempRow["Name"] = BoolOptionValue[i];
                TempRow["Value"] = BoolOption[i] ? "1" : "0";
            }

            DataRow drPriceType = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(drPriceType);
            drPriceType["SPromoID"] = _BillID;
            drPriceType["Name"] = "PriceType";
            // Stored as the combo's index; DisplayData reads it back into SelectedIndex.
            drPriceType["Value"] = cboxPrictType.SelectedIndex;

            // Uses the same name/value pattern for integer options; each array currently holds one
            // entry.
            int[] DateType =
	        {
                promoMainInfo1.SpDateType	
            };
            string[] DateTypeValue =
	        {
                "SpDateType"
            };
            for (int i = 0; i < DateType.Length; i++)
            {
                DataRow TempRow = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(TempRow);
                TempRow["SPromoID"] = _BillID;
                TempRow["Name"] = DateTypeValue[i];
                TempRow["Value"] = DateType[i];
            }
        }

        /// <summary>
        /// 刷新单据数据
        /// </summary>
        /// <param name="id"></param>
        private void DisplayData(string id)
        {
            // Replaces _DsMain wholesale, so every table binding below must be reassigned. An
            // empty ID is used to get an empty bill.
            _DsMain = SPromoEx.SelectByID(id);
            if (tabControlDorvitec1.SelectedTabPageIndex != 0)
            {
                // Returns to the first tab. Reopening tabPromo then passes the rights check in
                // tabControlDorvitec1_SelectedPageChanging against the HaveCustomerRight computed
                // next.
                tabControlDorvitec1.SelectedTabPageIndex = 0;
            }
            HaveCustomerRight = SPromoEx.CheckCustomerRight(MainConsole.globalDorvitec.UserID, id);

            // Tables[0] is taken as the header. With no header row the form is cleared, which also
            // empties the overlap and type-15 rows of the newly loaded set.
            if (_DsMain.Tables[0].Rows.Count > 0)
            {
                DataRow rowData = _DsMain.Tables[0].Rows[0];

                string typeid = GenericObject.ConvertToString(rowData["SPromoTypeID"]);
                promoMainInfo1.SPromoExTypeID = Dorvitec.Common.Utility.GetSPromoExTypeByID(typeid);

                promoMainInfo1.SPromoID = GenericObject.ConvertToString(rowData["SPromoID"]);
                promoMainInfo1.Description = GenericObject.ConvertToString(rowData["Description"]);
                promoMainInfo1.Manual_ID = GenericObject.ConvertToString(rowData["Manual_ID"]);
                promoMainInfo1.Remark = GenericObject.ConvertToString(rowData["Remark"]);
                promoMainInfo1.SPromo_Date = Convert.ToDateTime(rowData["SPromo_Date"]);
                promoMainInfo1.TakeEffectDate = Convert.ToDateTime(rowData["TakeEffectDate"]);
                promoMainInfo1.LapseDate = Convert.ToDateTime(rowData["LapseDate"]);
                promoMainInfo1.Exclusive = GenericObject.ConvertToBoolean(rowData["Exclusive"]);
                promoMainInfo1.Priority = GenericObject.ConvertToString(rowData["Priority"]);

                promoMainInfo1.BalanceDiscount = GenericObject.ConvertToDecimal(rowData["BalanceDiscount"]);
                _IsPosted = GenericObject.ConvertToBoolean(rowData["Posted"]);
                _IsCancel = GenericObject.ConvertToBoolean(rowData["Cancel"]);
                // Shows the operator details of the header row in showDataControl1.
                Utility.ShowOperator(this.showDataControl1, rowData);
            }
            else
            {
                ClearUI();
            }
            promoMainInfo1.SPromoExTypeID = MainConsole.Text;
            // CheckSaveData reads these same tables back through YearDataSource, MonthDataSource
            // and DayDataSource when the date type is 2.
            promoMainInfo1.YearDataSource = _DsMain.Tables["SPromoExYear"];
            promoMainInfo1.MonthDataSource = _DsMain.Tables["SPromoExMonth"];

            promoMainInfo1.DayDataSource = _DsMain.Tables["SPromoExDay"];

            promoMainInfo1.WeekDataSource = _DsMain.Tables["SPromoExWeek"];

            promoMainInfo1.TimeDataSource = _DsMain.Tables["SPromoExTime"];

            // Each option is looked up by the name SetBillData wrote, so the names here must match
            // those arrays exactly.
            promoMainInfo1.SpDateType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SpDateType"));

            promoOptions1.CantExchange = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantExchange"));
            promoOptions1.CantUseValueCard = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantUseValueCard"));
            promoOptions1.OnlyVip = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OnlyVip"));
            promoOptions1.VipNotDiscount = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotDiscount"));
            promoOptions1.VipNotIntegral = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotIntegral"));
            cboxPrictType.SelectedIndex = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "PriceType"));
            promoCustomerCondition1.DataSource = _DsMain.Tables["SPromoExCustomer"];
            // Bound directly, so edits in the band grid change _DsMain and are saved with it.
            dgPromo.DataSource = _DsMain.Tables["SPromoExSpType15"];
            chkOverlayAll.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OverlayAll"));
            // A posted or cancelled bill shows its tag in red and an open one in blue.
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

            // FormGetOverlap receives this same table in btnRepeat_Click.
            dgRepeat.DataSource = _DsMain.Tables["SPromoExOverlap"];
        }

        /// <summary>
        /// dgData设置
        /// </summary>
        private void GridSetting()
        {
            // Captions are set only when the grids are bound, which the empty load in
            // FormPromotions8_Load ensures.
            if (dgPromo.DataSource != null)
            {
                gvPromo.Columns["SPromoID"].Visible = false;
                gvPromo.Columns["VipGrade"].Caption = "VIP卡等级";
                gvPromo.Columns["MinAmount"].Caption = "最小金额";
                gvPromo.Columns["MaxAmount"].Caption = "最大金额";
                gvPromo.Columns["Discount"].Caption = "折扣";
                gvPromo.Columns["IntegralAmount"].Caption = "积分";
            }
            this.gvPromo.OptionsCustomization.AllowSort = false;
            RepositoryItemLookUpEdit ricb = new RepositoryItemLookUpEdit();            
            ricb.ShowFooter = false;
            ricb.ShowHeader = false;
            // Builds a lookup editor for VipGrade that stores the grade code but displays "code :
            // name". For example, grade "G1" named "Gold" shows "G1 : Gold". ISNULL turns a
            // missing name into "G1 : ".
            DataTable dt = Torvoza.Fgs.Agent.VipGrade.SelectAll();
            dt.Columns.Add("DisplayCol", typeof(string), "VipGrade+' : '+ISNULL(VipGradeName,'')");
            // Walks backwards because RemoveAt shifts later columns down. Only VipGrade,
            // VipGradeName and DisplayCol are kept.
            for (int i = dt.Columns.Count - 1; i >= 0; i--)
            {
                if (dt.Columns[i].ColumnName != "VipGrade" && dt.Columns[i].ColumnName != "VipGradeName" && dt.Columns[i].ColumnName != "DisplayCol")
                {
                    dt.Columns.RemoveAt(i);
                }
            }
            ricb.DataSource = dt;
            ricb.DisplayMember = "DisplayCol";
            ricb.ValueMember = "VipGrade";
            ricb.NullText = "";
            // PopulateColumns creates one popup column per table column. The two raw columns are
            // then hidden so the popup lists only the combined text.
            ricb.PopulateColumns();
            ricb.Columns["VipGrade"].Visible = false;
            ricb.Columns["VipGradeName"].Visible = false;

            // Disabling typing means a grade can only be picked from the list.
            ricb.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.gvPromo.Columns["VipGrade"].ColumnEdit = ricb;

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

        private void ricb_SelectedValueChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 删除单据
        /// </summary>
        private void ButtonDeleteMethod()
        {
            // Deletes on the server only; the caller clears the form afterwards.
            SPromoEx.DeleteByID(_BillID, MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("删除成功", "提示信息");
        }

        /// <summary>
        /// 审核单据
        /// </summary>
        private void ButtonPostMethod()
        {
            // Posts on the server; the caller reloads the bill to refresh _IsPosted and the
            // toolbar.
            SPromoEx.Post(_BillID, MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("审核成功", "提示信息");

        }

        /// <summary>
        /// 复制单据
        /// </summary>
        private void ButtonCopyMethod()
        {
            // Copying needs a loaded bill.
            if (_BillID == string.Empty)
            {
                Dorvitec.Common.Utility.ShowMessage("请选择需要复制的单据!", "提示");
                return;
            }

            if (_DsMain != null && _DsMain.Tables[0].Rows.Count > 0)
            {
                // Copying is refused when the header's Operator is another user; an empty Operator
                // is allowed.
                if (GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != MainConsole.globalDorvitec.UserID
                    && GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != "")
                {
                    Dorvitec.Common.Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
                    return;
                }
            }

            if (XtraMessageBox.Show("确认复制当前单据吗?", "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Saves the loaded DataSet as a new bill (isModified false) and gets the new
                // number. The user may then switch the form to that bill.
                string newBill = SPromoEx.Save(_DsMain, false, promoMainInfo1.SPromoID, MainConsole.globalDorvitec.UserID);
                if (XtraMessageBox.Show(string.Format("生成单据[{0}],是否定位该单？", newBill), "询问",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    _BillID = newBill;
                    DisplayData(newBill);
                    ((ShopButtonTools)this[ToolsPosition.Left]).IsPosted = _IsPosted;                    
                    ((ShopButtonTools)this[ToolsPosition.Left]).SetButtons("NormalState");
                }
            }
        }

        /// <summary>
        /// 取消单据
        /// </summary>
        private void ButtonCancelMethod()
        {
            // After cancelling on the server, an operate-log entry records the bill ID.
            SPromoEx.Cancel(_BillID, MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("取消成功", "提示信息");
            Torvoza.Eip.BusinessCommon.RecordOperateLogData(0, "RentaNor.dll", "VIP按金额打折积分", "取消", _BillID, "");
        }

        /// <summary>
        /// 单据操作
        /// </summary>
        /// <param name="button"></param>
        /// <param name="e"></param>
        public override bool ButtonsClick(ButtonDorvitec button, EventArgs e)
        {
            // Calls the base handler first, then acts on the button name. The return value is
            // false when the user declines a confirmation or the save fails.
            bool result = true;
            base.ButtonsClick(button, e);

            switch (button.ButtonName)
            {
                case "Display":
                    // For Display, the event argument carries the bill ID as its ObjectDorvitec.
                    _BillState = ObjectState.NormalState;
                    _BillID = (string)((ObjectEventArgs)e).ObjectDorvitec;
                    DisplayData(_BillID);
                    ((ShopButtonTools)this[ToolsPosition.Left]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.Left]).IsCancel = _IsCancel;
                    ((ShopButtonTools)this[ToolsPosition.Left]).SetButtons("NormalState");
                    this.SetControlStatus(false);
                    break;
                case "Add":
                    // The state is set before SetControlStatus, so the overlap button stays off
                    // for a new bill. ClearUI runs after enabling, so the reset values are what
                    // the user starts from.
                    _BillState = ObjectState.AddState;
                    ((ShopButtonTools)this[ToolsPosition.Left]).IsReset = false;
                    this.SetControlStatus(true);
                    ClearUI();
                    // Fetches a fresh "S" bill number from the SPromoEx.SPromoID sequence and
                    // shows it in the header.
                    _BillID = Torvoza.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "");
                    promoMainInfo1.SPromoID = _BillID;
                    promoMainInfo1.SPromoExTypeID = Dorvitec.Common.Utility.GetSPromoExTypeByID(SPromoTypeID);
                    // Adds one empty band row and commits it to the bound table, so entry can
                    // begin at once.
                    gvPromo.AddNewRow();
                    gvPromo.UpdateCurrentRow();
                    // A new bill has no shops yet, so the shop-rights flag is set to true for it.
                    HaveCustomerRight = true;
                    break;

                case "Modify":
                    // Setting ModifyState before SetControlStatus is what turns the overlap button
                    // on.
                    _BillState = ObjectState.ModifyState;
                    this.SetControlStatus(true);
                    ((ShopButtonTools)this[ToolsPosition.Left]).IsReset = false;                    
                    break;

                case "Delete":
                    // The default button is No (Button2). Shop rights are checked only after the
                    // user confirms.
                    if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                            return result;
                        }
                        ((ShopButtonTools)this[ToolsPosition.Left]).IsReset = true;
                        ((BillOperateEventArgs)e).BillID = _BillID;

                        this.ButtonDeleteMethod();

                        ClearUI();
                    }
                    else
                        result = false;

                    break;

                case "Post":
                    if (XtraMessageBox.Show("请确认是否审核", "询问", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                            return result;
                        }
                        this.ButtonPostMethod();
                        // The tag is set at once, then DisplayData reloads the bill and sets it
                        // again from the stored Posted column.
                        txtIsPostedTag.Text = "审核";
                        txtIsPostedTag.ForeColor = Color.Red;
                        txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;
                        DisplayData(_BillID);
                        ((ShopButtonTools)this[ToolsPosition.Left]).IsPosted = _IsPosted;                        
                        ((ShopButtonTools)this[ToolsPosition.Left]).SetButtons("NormalState");
                    }
                    else
                        result = false;
                    break;

                case "Save":
                    result = this.ButtionSaveMethod();
                    if (result)
                    {
                        XtraMessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // NormalState is set before SetControlStatus(false), so the overlap button
                        // turns off after a save.
                        _BillState = ObjectState.NormalState;
                        this.SetControlStatus(false);                        
                       ((ShopButtonTools)this[ToolsPosition.Left]).IsPosted = _IsPosted;                        
                        ((ShopButtonTools)this[ToolsPosition.Left]).SetButtons("NormalState");
                    }
                    break;
                case "Reset":
                    if (XtraMessageBox.Show("请确认是否撤消", "询问", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        _BillState = ObjectState.NormalState;
                        ((ShopButtonTools)this[ToolsPosition.Left]).IsReset = true;
                        // Reloads the stored version of the bill. If no header row comes back, as
                        // for an unsaved new number, DisplayData clears the form.
                        DisplayData(promoMainInfo1.SPromoID);                        
                        this.SetControlStatus(false);
                    }
                    else
                        result = false;
                    break;
                case "Print":                    
                    break;
                case "Cancel":
                    if (XtraMessageBox.Show("请确认是否取消", "询问", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // Shop rights are checked after confirmation. The bill is then reloaded so
                        // the toolbar gets the stored Posted and Cancel flags.
                        if (!HaveCustomerRight)
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                            return result;
                        }
                        ButtonCancelMethod();
                        DisplayData(_BillID);
                        ((ShopButtonTools)this[ToolsPosition.Left]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Left]).IsCancel = _IsCancel;
                        ((ShopButtonTools)this[ToolsPosition.Left]).SetButtons("NormalState");
                        txtIsCancelTag.Text = "取消";
                        txtIsCancelTag.ForeColor = Color.Red;
                        txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
                    }
                    else
                        result = false;
                    break;
                case "Close":
                    // Closes the hosting console window rather than only this work area.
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
        /// 一键Esc
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            // Leaves every console key unhandled so it passes on to other handlers.
            e.Handled = false;
        }

        /// <summary>
        /// 新增行处理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void gvPromo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)//添加的时候录入，如果不放行，不能向下增加
            {
                // Down arrow on the last row, or in an empty grid, while editing commits the open
                // editor and appends a new row. Elsewhere it just moves down.
                if (gvPromo.OptionsBehavior.Editable && (gvPromo.FocusedRowHandle == gvPromo.RowCount - 1 || gvPromo.RowCount == 0))
                {
                    gvPromo.PostEditor();

                    //已经往表里加了一行，但是编辑器没更新                    
                    gvPromo.AddNewRow();
                }
            }
            else if (e.KeyCode == Keys.Delete)//删除快捷键处理
            {
                // Delete does nothing in an empty or read-only grid, and otherwise asks for
                // confirmation before removing the focused row.
                if (gvPromo.RowCount == 0)
                {
                    return;
                }

                if (!gvPromo.OptionsBehavior.Editable)
                {
                    return;
                }
                //添加删除功能.
                if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo,
                   MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    gvPromo.DeleteRow(gvPromo.FocusedRowHandle);
                    return;
                }
            }
        }

        private void gvPromo_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
        }

        //验证编辑器的值
        private void gvPromo_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Skips the check when another rule has already failed the value.
            if (!e.Valid)
                return;

            string value = Convert.ToString(e.Value);

            // Rejects the value when it would make this row's VipGrade, MinAmount and MaxAmount
            // equal to another row's.
            bool exist = this.IsExist(value, gvPromo.FocusedColumn.FieldName);
            if (exist)
            {
                e.Valid = false;

                e.ErrorText = "VIP等级+最小金额+最大金额不能重复,请检查！";
            }
            else
            {
                if (gvPromo.FocusedColumn.FieldName == "VipGrade")
                {
                }
            }
        }

        private bool IsExist(string value, string fieldName)
        {
            // An empty value is never counted as a duplicate.
            if (value.Trim() == "")
            {
                return false;
            }
            // Works on a copy so the bound table is left alone. The copy keeps the source row
            // order, so the data-source index picks out the focused row.
            DataTable dt = ((DataTable)this.dgPromo.DataSource).Copy();

            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow drTemp = dt.Rows[gvPromo.GetDataSourceRowIndex(gvPromo.FocusedRowHandle)];
                // Fills the focused row with its current cell values, then the value being edited.
                // This gives the combination the row would have after the edit.
                drTemp["VipGrade"] = gvPromo.GetFocusedRowCellValue("VipGrade");
                drTemp["MinAmount"] = gvPromo.GetFocusedRowCellValue("MinAmount");
                drTemp["MaxAmount"] = gvPromo.GetFocusedRowCellValue("MaxAmount");
                drTemp[fieldName] = value;

                // For example, take rows (A, 100, 500) and (A, 100, 300), and change the second
                // row's MaxAmount to 500. The filter then looks for grade A, MinAmount 100,
                // MaxAmount 500.
                string filter = string.Format("TRIM(VipGrade)='{0}' and MinAmount={1} and MaxAmount={2}", GenericObject.ConvertToString(drTemp["VipGrade"]).Trim(), GenericObject.ConvertToDecimal(drTemp["MinAmount"]), GenericObject.ConvertToDecimal(drTemp["MaxAmount"]));

                // The edited row is removed so it cannot match itself. Committing the copy also
                // drops rows already marked Deleted, so only live rows are searched.
                dt.Rows.Remove(drTemp);
                dt.AcceptChanges();

                // In the example above, the first row still matches, so the edit is reported as a
                // duplicate.
                if (dt.Select(filter).Length > 0)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        /// <summary>
        /// 叠加
        /// </summary>
        private void btnRepeat_Click(object sender, EventArgs e)
        {
            // Passes the table bound to dgRepeat, so the grid shows whatever the dialog leaves in
            // it. The button is enabled only in ModifyState.
            FormGetOverlap frmOverlap = new FormGetOverlap(this.promoMainInfo1.SPromoID, _DsMain.Tables["SPromoExOverlap"]);
            frmOverlap.ShowDialog();
        }

        private void tabControlDorvitec1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // Blocks switching to the promo-method tab for operators without rights to the bill's
            // shops.
            if (e.Page.Equals(this.tabPromo))
            {
                if (!HaveCustomerRight)
                {
                    Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许查看!", "提示");
                    e.Cancel = true;
                }
            }
        }

        private void tabControlDorvitec1_MouseDown(object sender, MouseEventArgs e)
        {
            // A left press starts a drag-resize of the tab control and records the press height.
            if (e.Button == MouseButtons.Left)
            {
                IsRestSize = true;
                y = e.Y;
            }
        }

        /// <summary>
        /// True between left-button down and up on the tab control.
        /// </summary>
        private bool IsRestSize = false;
        private void tabControlDorvitec1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (IsRestSize)
                {
                    // Let d = e.Y - y. The height shrinks by d and the top moves down by d, so the
                    // bottom edge stays put, but only while the new height stays above 25 and the
                    // new top below 50. For example, height 166, top 316, press at y=5 and move to
                    // e.Y=-15: d is -20, giving height 186 and top 296.
                    if (25 < this.tabControlDorvitec1.Height + y - e.Y && this.tabControlDorvitec1.Location.Y + e.Y - y > 50)
                    {
                        this.tabControlDorvitec1.Height = this.tabControlDorvitec1.Height + (y - e.Y);
                        this.tabControlDorvitec1.Location.Offset(0, e.Y - y);
                        // X is set to 0, so the control also lines up with the form's left edge
                        // once dragging starts.
                        this.tabControlDorvitec1.Location = new Point(0, this.tabControlDorvitec1.Location.Y + e.Y - y);
                    }
                    // The anchor stays at the press point, because the control moves with the cursor
                    // and the cursor stays at that point relative to the control.

                }
            }
        }

        private void tabControlDorvitec1_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the left button ends the resize.
            if (e.Button == MouseButtons.Left)
                IsRestSize = false;
        }
    }
}
