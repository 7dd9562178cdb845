/*
 * Edits a single promotion bill of type 5, where spending over an amount gives a discount on the
 * whole bill. The bill is held in the DataSet _DsMain, which DisplayData loads from
 * SPromoEx.SelectByID and binds table by table to the child editor controls. Toolbar clicks arrive
 * in ButtonsClick, which sets _BillState, switches editability through SetControlStatus and calls
 * the matching SPromoEx operation. After post, cancel and save, the bill is reloaded so that
 * _IsPosted, _IsCancel and HaveCustomerRight match the stored state. Saving runs CheckSaveData,
 * then SetBillData writes the header and option values back into _DsMain before SPromoEx.Save.
 * HaveCustomerRight gates delete, post, cancel and entry to the promotion-method tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorvitec.Windows;
using Dorvitec.Generic;
using Dorvitec.Generic.WsDorvitecModule;
using Dorvitec.Common;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Repository;


namespace RentaNor
{
    /// <summary>
    /// 【类 名】FormPromotions5
    /// 【说 明】买满指定金额按单打折促销单
    /// </summary>
    public class FormPromotions5 : AreaWorkBase
    {
        /// <summary>
        /// 买满指定金额按单打折促销主档
        /// </summary>
        private const string SPromoExSpType = "SPromoExSpType5";        //5为买满打折按单促销方式的类型
        private Dorvitec.Generic.WsDorvitecGeneric.Customer[] _Customers;
        public static AreaWorkBase MyAreaWorkBase = null;
        WebServiceDorvitecGeneric wsDorvitecGeneric = new WebServiceDorvitecGeneric();    //webservice

        /// <summary>
        /// Top lookup list of bills. Its DataSource table is emptied and refilled in
        /// LookupGridTools_FocusedRowChanged, and SetControlStatus disables it whenever the bill is
        /// editable.
        /// </summary>
        private LookupGridTools _FindTools;

        /// <summary>
        /// Number of the bill on screen. It is set by Display, by Add (a fresh number), by Copy, by
        /// the handleBill constructor path and by the number Save returns. Empty means no bill is
        /// selected, and Copy refuses to run in that case.
        /// </summary>
        private string _BillID = "";
        /// <summary>
        /// Set only from the Posted column in DisplayData and cleared by ClearUI. It is passed to
        /// the bottom toolbar's IsPosted after reloads.
        /// </summary>
        private bool _IsPosted = false;         // 是否已审核
        private bool _IsCancel = false;         // 是否已取消
        private DataSet _MasterData = new DataSet();    //数据源主档
        /// <summary>
        /// Module key passed to both the top lookup tool and the bottom button tool.
        /// </summary>
        private const string ModuleID = "SpromoDiscountAfterBuyForBill";
        private const string SPromoTypeID = "5";  //买满打折 按单促销方式

        /// <summary>
        /// The whole bill. DisplayData reads the header from table 0, while SetBillData rebuilds it
        /// in the table named SPromoEx. Named child tables hold shops, goods, VIPs, date parts,
        /// options (SPromoExProp), tiers and overlaps. Controls are bound straight to these tables,
        /// so their edits land here and Save sends this DataSet as it is.
        /// </summary>
        private DataSet _DsMain;            //Ds

        /// <summary>
        /// 抓当前用户设置的促销权限
        /// </summary>
        private bool HaveCustomerRight = true;

        /// <summary>
        /// Bill number handed to the second constructor. When it is not empty, the Load handler
        /// opens that bill in display state.
        /// </summary>
        private string _handleBill = "";

        private Dorvitec.Windows.LabelDorvitec lblCustomer;
        private Dorvitec.Windows.TextBoxDorvitec txtIsPostedTag;
        private PromoMainInfo promoMainInfo1;
        private Dorvitec.Windows.GroupBoxDorvitec gbxOptions;
        private Dorvitec.Windows.TabControlDorvitec tabControlDorvitec1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage tabPromo;
        private PromoOptions promoOptions1;
        private PromoCustomerCondition promoCustomerCondition1;
        private PromoGoodsCondition promoGoodsCondition1;
        private PromoGoodsCondition promoGoodsCondition2;
        private Dorvitec.Windows.CheckBoxDorvitec chkLoopCalculate;
        private Dorvitec.Windows.DataGridViewDorvitec dgPromo;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPromo;
        private Dorvitec.Windows.TextBoxDorvitec txtIsCancelTag;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraGrid.GridControl dgRepeat;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRepeat;
        private DevExpress.XtraEditors.SimpleButton btnRepeat;
        /// <summary>
        /// Its selected index, 0 or 1, is stored as the PriceType option, and DisplayData restores
        /// the index from that option.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboxPrictType;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private ShowDataControl showDataControl1;
        private DevExpress.XtraEditors.CheckEdit chkManualOption;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private PromoVIPCondition promoVIPCondition1;
        private DevExpress.XtraEditors.CheckEdit chkOverlayAll;
        private DevExpress.XtraEditors.CheckEdit chkRestoreDpPrice;

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 买满打折按单促销
        /// </summary>
        /// <param name="parentForm"></param>
        public FormPromotions5(FormConsoleBase parentForm)
        {
            // These steps must stay in this order. The controls must exist first,
            // LoadThisWorkToFrame needs MainConsole for the language and global user, and
            // SetControlStatus(false) touches _FindTools, which only LoadThisWorkToFrame creates.
            InitializeComponent();
            MainConsole = parentForm;

            LoadThisWorkToFrame();
            SetControlStatus(false);
        }
       
        /// <summary>
        /// 买满打折按单促销
        /// </summary>
        /// <param name="parentForm"></param>
        /// <param name="handleBill"></param>
        public FormPromotions5(FormConsoleBase parentForm, string handleBill)
        {
            // Only stored here. It is read later in FormPromotions5_Load, once the controls and
            // toolbars exist.
            _handleBill = handleBill;
            InitializeComponent();
            MainConsole = parentForm;

            LoadThisWorkToFrame();
            SetControlStatus(false);
        }
        
        /// <summary>
        /// 工具栏
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            DevExpress.Utils.WaitDialogForm Dlg = null;
            try
            {
                // The language is taken from the console before any tool is built, so the tools
                // are created with it.
                Language = MainConsole.globalDorvitec.LanguageID;
                ClearWorkTools();

                // The top lookup is created with this module key and the promotion work type. Its
                // FocusedRowChanged event is used to open the search dialog.
                _FindTools = new LookupGridTools(this, ModuleID);
                _FindTools.WorkType = ShopWorkType.AgentPromoReturnRuleVolume;
                this[ToolsPosition.Top] = _FindTools;
                _FindTools.FocusedRowChanged += new EventHandler<ObjectEventArgs>(LookupGridTools_FocusedRowChanged);

                // The bottom toolbar hides export, import, print and barcode. Cancel is shown only
                // when the user has the SpromoExUndoAction module right, and Copy is always shown.
                this[ToolsPosition.Bottom] = new Dorvitec.Pos.ShopButtonTools(this, ModuleID);
                Dorvitec.Pos.ShopButtonTools tool = (Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.Bottom];
                tool.ShowExportButton = false; //导出
                tool.ShowImportButton = false; //导入
                tool.ShowPrintButton = false;  // 打印
                tool.ShowBarcodeButton = false; //条形码打印
                // 显示取消单据按钮
                tool.ShowCancelButton = GlobalDorvitec.GlobalDorvitecObject.RightListObject.IsHaveModuleRight("SpromoExUndoAction");
                tool.ShowCopyButton = true;
                LoadWorkTools();
            }
            catch (Exception ex)
            {
                // A failure while building the tools is shown with the full exception text instead
                // of propagating out of the constructor.
                Dorvitec.Common.ExceptionManager.ShowMessage(ex.Message, Text, ex.ToString());
            }
            finally
            {
                if (Dlg != null) Dlg.Close();
                Dlg = null;
            }
        }

        /// <summary>
        /// 单据查询过滤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void LookupGridTools_FocusedRowChanged(object sender, ObjectEventArgs e)
        {
            // Opens the search dialog limited to type 5. On OK, the lookup's table is emptied and
            // refilled with one row per promotion returned by SPromoEx.Find.
            FindPromo find = new FindPromo(MainConsole.globalDorvitec);
            //过滤条件为买满打折
            find.Type = SPromoTypeID;
           
            if (find.ShowDialog() == DialogResult.OK)
            {
                //过滤数据
                DataTable SPromo = Torvoza.Fgs.Agent.SPromoEx.Find(find.FilterTable);
                // The lookup's existing table is cleared and reused, so it must already have the
                // columns this loop writes (Bill, Posted, Date, Remark and the rest).
                DataTable CarInstall = _FindTools.DataSource;
                CarInstall.Rows.Clear();
               
                DataRow drSearch;

                foreach (DataRow dr in SPromo.Rows)
                {
                    drSearch = CarInstall.NewRow();
                    drSearch["Bill"] = dr["SPromoID"];
                    drSearch["Posted"] = dr["Posted"];
                    // The three date columns are written as yyyy-MM-dd text, which drops the time
                    // part.
                    drSearch["Date"] = Convert.ToDateTime(dr["SPromo_Date"]).ToString("yyyy-MM-dd");
                    drSearch["Remark"] = dr["Remark"];
                    drSearch["Description"] = dr["Description"];
                    drSearch["SPromoTypeName"] = dr["SPromoTypeName"];
                    drSearch["Cancel"] = dr["Cancel"];
                    drSearch["TakeEffectDate"] = Convert.ToDateTime(dr["TakeEffectDate"]).ToString("yyyy-MM-dd");
                    drSearch["LapseDate"] = Convert.ToDateTime(dr["LapseDate"]).ToString("yyyy-MM-dd");
                    CarInstall.Rows.Add(drSearch);
                }
                _FindTools.DataSource = CarInstall;
            }
        }
      

        /// <summary>
        /// 装载事件 装载扩展内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormPromotions5_Load(object sender, EventArgs e)
        {
           

            //内容
            DisplayData("");
            //grid设定
            GridSetting();
            // At this point DisplayData("") has already created _DsMain and bound both grids, and
            // GridSetting has captioned their columns. ClearUI then blanks the controls, and
            // SetControlStatus(false) locks them.
            ClearUI();
            SetControlStatus(false);

            // When the form was opened for a given bill, that bill is loaded over the blank one.
            // The toolbar is then shown in normal state with the bill's posted flag.
            if (_handleBill != "")
            {
                _BillID = _handleBill;
                DisplayData(_handleBill);
                ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = _IsPosted;
                ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons(Dorvitec.Pos.ActionState.NormalState.ToString());
            }

        }


        /// <summary>
        ///  clear UI所有内容
        /// </summary>
        private void ClearUI()
        {
            // Resets each child editor and three of the check boxes, empties the tier and overlap
            // tables in place while the grids stay bound to them, and restores the blue not-posted
            // and not-cancelled tags.
            promoOptions1.Reset();
            promoMainInfo1.Reset();
            promoCustomerCondition1.Reset();
            promoGoodsCondition1.Reset();
            promoGoodsCondition2.Reset();
            showDataControl1.Reset();
            promoVIPCondition1.Reset();
            chkManualOption.Checked = false;
            chkOverlayAll.Checked = false;
            chkRestoreDpPrice.Checked = false;

            // _DsMain is null until the first DisplayData. Only the tier and overlap tables are
            // emptied here.
            if (_DsMain != null)
            {
                _DsMain.Tables["SPromoExOverlap"].Rows.Clear();
                _DsMain.Tables[SPromoExSpType].Rows.Clear();
            }
            _IsPosted = false;
            _IsCancel = false;

            // Index 0 selects the first price type item, 0 - 生意额.
            cboxPrictType.SelectedIndex = 0;
            txtIsPostedTag.Text = "未审核";		//审核标记
            txtIsPostedTag.ForeColor = Color.Blue;
            this.txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;
            this.txtIsCancelTag.Text = "未取消";		//取消标记
            this.txtIsCancelTag.ForeColor = Color.Blue;
            this.txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;


            

        }

        /// <summary>
        /// SetControlStatus
        /// </summary>
        /// <param name="enabled"></param>
        private void SetControlStatus(bool enabled)
        {
            // true opens the bill for editing and locks the lookup list; false does the reverse.
            // The lookup can therefore only be used while no bill is open for editing.
            promoOptions1.Enabled = enabled;
            promoMainInfo1.Enabled = enabled;
            promoCustomerCondition1.SetControlStatus(enabled);
            promoGoodsCondition1.SetControlStatus(enabled);
            promoGoodsCondition2.SetControlStatus(enabled);
            promoVIPCondition1.SetControlStatus(enabled);
            chkManualOption.Enabled = enabled;   //手动激活  
            this.gvPromo.OptionsBehavior.Editable = enabled;
            chkLoopCalculate.Enabled = enabled;
            // The overlap button ignores the argument and follows _BillState alone. Modify enables
            // it, but Add and Display leave it disabled even when the other controls are enabled.
            if (_BillState == ObjectState.Modify)
            {
                btnRepeat.Enabled = true;
            }
            else
            {
                btnRepeat.Enabled = false;
            }
            cboxPrictType.Enabled = enabled;
            _FindTools.Enabled = !enabled;
            this.chkOverlayAll.Enabled = enabled;
            this.chkRestoreDpPrice.Enabled = enabled;
        }

 

        #region 生成单据

        /// <summary>
        /// 保存按钮方法
        /// </summary>
        /// <returns></returns>
        private bool ButtionSaveMethod()
        {

            //检查数据
            if (!CheckSaveData())
            {
                return false;
            }

            //准备数据
            SetBillData(_DsMain);

            // The shop table is copied into a separate DataSet for the right check, because a
            // DataTable can belong to only one DataSet and the original must stay in _DsMain.
            DataTable custDt = _DsMain.Tables["SPromoExCustomer"].Copy();
            DataSet ds = new DataSet();
            ds.Tables.Add(custDt);
            // If CheckCustomerRight returns false, the save stops before the bill is sent.
            if (!Torvoza.Fgs.Agent.SPromoEx.CheckCustomerRight(this.MainConsole.globalDorvitec.UserID, ds))
            {
                Dorvitec.Common.Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
                return false;
            }




            // true only in Modify state. Copy passes false for the same argument and receives a
            // new bill number.
            bool flag = false;
            if (_BillState == ObjectState.Modify)
            {
                flag = true;
            }

            // 单号
            _BillID = Torvoza.Fgs.Agent.SPromoEx.Save(_DsMain, flag, promoMainInfo1.SPromoID, this.MainConsole.globalDorvitec.UserID);

            promoMainInfo1.SPromoID = _BillID;
            DisplayData(_BillID);

            return true;
        }

        /// <summary>
        /// 检查内容是否填写
        /// </summary>
        /// <returns></returns>
        private bool CheckSaveData()
        {

            //促销日期是否完整
            if (promoMainInfo1.SpDateType == 2)
            {
                // Date type 2 needs at least one year row, one month row and one day row. Other
                // date types skip these three checks.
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

            // Equal dates pass. Only a lapse date earlier than the effect date is rejected.
            if (promoMainInfo1.TakeEffectDate > promoMainInfo1.LapseDate)
            {
                Dorvitec.Common.Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }
            // BalanceDiscount must lie in (0, 1]. For example, 0.85 and 1 pass, while 0 and 1.2
            // fail.
            if (promoMainInfo1.BalanceDiscount > 1 || promoMainInfo1.BalanceDiscount <= 0)
            {
                Dorvitec.Common.Utility.ShowMessage("商场额计算折扣要大于0并且不能大于1", "数据检查");
                return false;
            }

            // Priority is only checked for empty text.
            if (promoMainInfo1.Priority == "")
            {
                Dorvitec.Common.Utility.ShowMessage("优先级必须设置", "数据检查");
                return false;
            }


            // On failure, index 3 selects the promotion-method tab. That change goes through
            // tabControlDorvitec1_SelectedPageChanging, so a user without shop right stays where
            // they are.
            if (!checkPromoMathod())
            {
                Dorvitec.Common.Utility.ShowMessage("请设置促销方式的条件金额和促销折扣", "数据检查");
                tabControlDorvitec1.SelectedTabPageIndex = 3;
                return false;
            }
            // With no shop rows: outside agent mode the user may confirm that all shops apply and
            // the checks go on, while in agent mode a shop is required. Either refusal returns to
            // the shop tab at index 0.
            if (!checkCustomer())
            {
                if (!GlobalDorvitec.IsAgentMode)
                {
                    if (Dorvitec.Common.Utility.ShowMessage("没有选择促销店铺，是否按所有店铺进行促销?", "询问",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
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
            // With no VIP rows, the user may accept all VIPs. Answering No moves to the member tab
            // at index 4 and stops the save.
            if (!checkVip())
            {
                if (Dorvitec.Common.Utility.ShowMessage("没有选择VIP，是否按所有VIP促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlDorvitec1.SelectedTabPageIndex = 4;
                    return false;
                }
            }
          

            // Reached only when every check passed or every missing-rows question was answered
            // Yes.
            return true;
        }

        /// <summary>
        /// 检查促销方式输入
        /// </summary>
        /// <returns>true:通过验证 false:未通过验证</returns>
        private bool checkPromoMathod()
        {
            // Reads the tier table through the grid, which DisplayData bound to _DsMain's
            // SPromoExSpType5 table. The check fails when there are no rows, or when any remaining
            // row has a zero amount or discount. For example, tiers (500, 0.9) and (1000, 0) fail
            // on the second row.
            DataTable dt = (DataTable)dgPromo.DataSource;
            if (!GenericObject.IsHasRow(dt)) return false;
            decimal conditionAmount = 0;
            decimal discount = 0;

            foreach (DataRow dr in dt.Rows)
            {
                // Deleted rows are skipped because reading the fields of a deleted DataRow throws.
                if (dr.RowState == DataRowState.Deleted) continue;
                conditionAmount = GenericObject.ConvertToDecimal(dr["ConditionAmount"]);
                discount = GenericObject.ConvertToDecimal(dr["Discount"]);
                if (conditionAmount == 0 || discount == 0)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 检查贵宾卡
        /// </summary>
        /// <returns></returns>
        private bool checkVip()
        {
            // True when the VIP table bound to promoVIPCondition1 has at least one row. An empty
            // table asks the all-VIPs question in CheckSaveData.
            DataTable dt = _DsMain.Tables["SPromoExVip"];
            if (!GenericObject.IsHasRow(dt)) return false;
            return true;
        }
        /// <summary>
        /// 检查店铺
        /// </summary>
        /// <returns></returns>
        private bool checkCustomer()
        {
            // True when the shop table bound to promoCustomerCondition1 has at least one row.
            DataTable dt = _DsMain.Tables["SPromoExCustomer"];
            if (!GenericObject.IsHasRow(dt)) return false;
            return true;
        }
        /// <summary>
        /// 检查条件货品
        /// </summary>
        /// <returns></returns>
        private bool checkGoodsCondition()
        {
            // True when the goods-condition table bound to promoGoodsCondition1 has at least one
            // row.
            DataTable dt = _DsMain.Tables["SPromoExGoodsCondition"];
            if (!GenericObject.IsHasRow(dt)) return false;
            return true;
        }

      
        /// <summary>
        /// 检查促销货品
        /// </summary>
        /// <returns></returns>
        private bool checkGoodsContent()
        {
            // True when the goods-content table bound to promoGoodsCondition2 has at least one
            // row.
            DataTable dt = _DsMain.Tables["SPromoExGoodsContent"];
            if (!GenericObject.IsHasRow(dt)) return false;
            return true;
        }
        /// <summary>
        /// Ds赋值
        /// </summary>
        /// <param name="ds"></param>
        private void SetBillData(DataSet ds)
        {
            // 赋值

            //主档
            ds.Tables["SPromoEx"].Rows.Clear();
            // The header table is emptied and rebuilt as one new row filled from the header
            // control, so each save sends exactly one header row. The type is fixed to "5".
            DataRow newBill = ds.Tables["SPromoEx"].NewRow();
            ds.Tables["SPromoEx"].Rows.Add(newBill);

            newBill["SPromoID"] = promoMainInfo1.SPromoID;
            newBill["Description"] = promoMainInfo1.Description;
            newBill["Manual_ID"] = promoMainInfo1.Manual_ID;
            newBill["Remark"] = promoMainInfo1.Remark;
            newBill["SPromo_Date"] = promoMainInfo1.SPromo_Date;
            newBill["TakeEffectDate"] = promoMainInfo1.TakeEffectDate;
            newBill["LapseDate"] = promoMainInfo1.LapseDate;
            newBill["SPromoTypeID"] = "5";
            newBill["BalanceDiscount"] = promoMainInfo1.BalanceDiscount;
            // The channel comes from the global settings, not from the bill.
            newBill["ChannelID"] = GlobalDorvitec.ChannelID;
            newBill["Priority"] = promoMainInfo1.Priority;
            newBill["Exclusive"] = promoMainInfo1.Exclusive;
         

            // 促销参数
            ds.Tables["SPromoExProp"].Rows.Clear();

            //促销选项
            bool[] bValues = new bool[] { promoOptions1.CantExchange, promoOptions1.CantUseValueCard
                , promoOptions1.OnlyVip, promoOptions1.VipNotDiscount, promoOptions1.VipNotIntegral
                , chkLoopCalculate.Checked,chkManualOption.Checked
                ,chkOverlayAll.Checked,chkRestoreDpPrice.Checked
            };

            // names must stay index-aligned with bValues; for example, position 5 LoopCalculate
            // pairs with chkLoopCalculate. DisplayData reads each option back by these same names,
            // so renaming one side breaks the round trip.
            string[] names = new string[] { "CantExchange", "CantUseValueCard", "OnlyVip"
                ,"VipNotDiscount", "VipNotIntegral", "LoopCalculate", "IsManual" ,"OverlayAll"
                ,"RestoreDpPrice"};

            // Each flag becomes one SPromoExProp row with Value "1" or "0", giving nine rows here.
            // Option rows are keyed by _BillID, while the header row takes
            // promoMainInfo1.SPromoID.
            for (int i = 0; i < bValues.Length; i++)
            {
                DataRow dr = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(dr);
                dr["SPromoID"] = _BillID;
                dr["Name"] = names[i];
                dr["Value"] = bValues[i] ? "1" : "0";
            }


            //买满打折按单促销方式价格类型
            DataRow drs = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(drs);
            drs["SPromoID"] = _BillID;
            drs["Name"] = "PriceType";
            drs["Value"] = cboxPrictType.SelectedIndex;

            //日期参数
            int[] iValues = new int[] { promoMainInfo1.SpDateType };

            string[] sNames = new string[] { "SpDateType" };

            // Integer options follow the same name and value pattern. Here there is only
            // SpDateType, which DisplayData reads back into the header control.
            for (int i = 0; i < iValues.Length; i++)
            {
                DataRow dr = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(dr);
                dr["SPromoID"] = _BillID;
                dr["Name"] = sNames[i];
                dr["Value"] = iValues[i];
            }

            
        }


        /// <summary>
        /// 读取单据内容
        /// </summary>
        /// <param name="id"></param>
        private void DisplayData(string id)
        {
            // Loads the bill and rebinds every control to the fresh tables. The earlier DataSet is
            // replaced, not merged.
            _DsMain = Torvoza.Fgs.Agent.SPromoEx.SelectByID(id);

            // Going back to the first page means the promo tab has to be entered again. That
            // re-runs the right check in tabControlDorvitec1_SelectedPageChanging against the
            // HaveCustomerRight set below.
            if (tabControlDorvitec1.SelectedTabPageIndex != 0)
            {
                tabControlDorvitec1.SelectedTabPageIndex = 0;
            }

            // The right is refreshed for each loaded bill from the user and the bill id. Add sets
            // it back to true for a new bill.
            HaveCustomerRight = Torvoza.Fgs.Agent.SPromoEx.CheckCustomerRight(this.MainConsole.globalDorvitec.UserID, id);
            //促销主数据
            if (_DsMain.Tables[0].Rows.Count > 0)
            {
                // Header values are copied into the main-info control. Posted and Cancel set the
                // flags that drive the tags and toolbar below.
                DataRow dr = _DsMain.Tables[0].Rows[0];
                string promoType = GenericObject.ConvertToString(dr["SPromoTypeID"]);
                promoMainInfo1.SPromoExTypeID = Dorvitec.Common.Utility.GetSPromoExTypeByID(promoType);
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
                // Fills the operator and timestamp area at the bottom from the same header row.
                Utility.ShowOperator(showDataControl1, dr);
            }
            else
            {
                // With no header row every control is reset, but the bindings below still run on
                // the returned tables.
                ClearUI();
            }

            // This replaces the type name set from the header row with the console's caption, so
            // the shown type always comes from MainConsole.Text.
            promoMainInfo1.SPromoExTypeID = this.MainConsole.Text;

            // The date-part tables are bound directly; CheckSaveData later tests their row counts
            // for date type 2.
            promoMainInfo1.YearDataSource = _DsMain.Tables["SPromoExYear"];
            promoMainInfo1.MonthDataSource = _DsMain.Tables["SPromoExMonth"];
            promoMainInfo1.DayDataSource = _DsMain.Tables["SPromoExDay"];
            promoMainInfo1.WeekDataSource = _DsMain.Tables["SPromoExWeek"];
            promoMainInfo1.TimeDataSource = _DsMain.Tables["SPromoExTime"];

            //促销参数
            promoMainInfo1.SpDateType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SpDateType"));
            // Each option is read back by the name SetBillData writes it under and converted to
            // the control's type.
            promoOptions1.CantExchange = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantExchange"));
            promoOptions1.CantUseValueCard = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantUseValueCard"));
            promoOptions1.OnlyVip = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OnlyVip"));
            promoOptions1.VipNotDiscount = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotDiscount"));
            promoOptions1.VipNotIntegral = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotIntegral"));
            chkLoopCalculate.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "LoopCalculate"));

            // The stored PriceType goes straight into SelectedIndex, so it has to be a valid index
            // of the two combo items.
            cboxPrictType.SelectedIndex = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "PriceType"));
            chkManualOption.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "IsManual"));

            this.chkOverlayAll.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OverlayAll"));
            this.chkRestoreDpPrice.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "RestoreDpPrice"));


            //促销店铺
            promoCustomerCondition1.DataSource = _DsMain.Tables["SPromoExCustomer"];
            //条件货品
            promoGoodsCondition1.DataSource = _DsMain.Tables["SPromoExGoodsCondition"];
            // Group types come from their own named options in the same option table.
            promoGoodsCondition1.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsConditionGroupType"));
            //促销货品内容
            promoGoodsCondition2.DataSource = _DsMain.Tables["SPromoExGoodsContent"];
            promoGoodsCondition2.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsContentGroupType"));

            //梯度
            dgPromo.DataSource = _DsMain.Tables[SPromoExSpType];

            //促销贵宾卡
            promoVIPCondition1.DataSource = _DsMain.Tables["SPromoExVip"];
            //审核标记
            if (_IsPosted)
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

            // The cancel tag follows the stored Cancel flag: red 取消 when set, blue 未取消 otherwise.
            if (_IsCancel)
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
            // The overlap grid is bound last. btnRepeat's dialog receives this same table.
            dgRepeat.DataSource = _DsMain.Tables["SPromoExOverlap"];
        }


        #endregion

        /// <summary>
        /// 设置grid
        /// </summary>
        private void GridSetting()
        {
            // Columns exist only after a table is bound, so captions are set only when DataSource
            // is present. Load calls this after DisplayData has bound both grids.
            if (dgPromo.DataSource != null)
            {
                gvPromo.Columns["SPromoID"].Visible = false;
                gvPromo.Columns["Surcharge"].Visible = false;
                gvPromo.Columns["ConditionAmount"].Caption = "金额(条件)";
                gvPromo.Columns["Discount"].Caption = "折扣";
            }
            //禁止排序
            gvPromo.OptionsCustomization.AllowSort = false;

            
            // The overlap grid hides its key columns and captions the overlapping bill's number,
            // type, description, remark and priority.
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

        #region ButtonMethod


        /// <summary>
        /// 删除方法
        /// </summary>
        private void ButtonDeleteMethod()
        {
            // Deletes on the server under the current user. ButtonsClick checks confirmation and
            // HaveCustomerRight first, then blanks the form with ClearUI.
            Torvoza.Fgs.Agent.SPromoEx.DeleteByID(_BillID, this.MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("删除成功", "提示信息");
        }

        /// <summary>
        /// 审核
        /// </summary>
        private void ButtonPostMethod()
        {
            // Posts on the server under the current user. ButtonsClick reloads the bill afterwards
            // to pick up the new posted state.
            Torvoza.Fgs.Agent.SPromoEx.Post(_BillID, this.MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("审核成功", "提示信息");
            
        }

        /// <summary>
        /// 复制
        /// </summary>
        private void ButtonCopyMethod()
        {
            // Copy needs a selected bill. When the header names an operator, that operator must be
            // the current user; a bill with an empty Operator can be copied by anyone.
            if (_BillID == string.Empty)
            {
                Dorvitec.Common.Utility.ShowMessage("请选择需要复制的单据!", "提示");
                return;
            }
            if (_DsMain != null && _DsMain.Tables[0].Rows.Count > 0
                && (GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != this.MainConsole.globalDorvitec.UserID &&
                    GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != ""))
            {
                Dorvitec.Common.Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
                return;
            }
            if (DevExpress.XtraEditors.XtraMessageBox.Show("确认复制当前单据吗?", "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The loaded _DsMain is saved with false, the same argument Save uses outside
                // Modify. The returned number is then offered for display in the next dialog.
                string BillNo = Torvoza.Fgs.Agent.SPromoEx.Save(_DsMain, false, promoMainInfo1.SPromoID, this.MainConsole.globalDorvitec.UserID);
                if (DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("生成单据[{0}],是否定位该单？", BillNo), "询问",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    _BillID = BillNo;
                    DisplayData(BillNo);
                    ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = _IsPosted;
                    ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons(Dorvitec.Pos.ActionState.NormalState.ToString());
                }
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void ButtonCancelMethod()
        {
            // After the server cancel, an admin-type operation log entry records this bill number.
            Torvoza.Fgs.Agent.SPromoEx.Cancel(_BillID, this.MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("取消成功", "提示信息");
            Torvoza.Eip.BusinessCommon.RecordOperateLogData((short)LogType.AdminType, "RentaNor.dll", "买满打折(按单)", "取消", _BillID, "");
        }
        

        #endregion

       

        /// <summary>
        /// 底部按钮事件
        /// </summary>
        /// <param name="button"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override bool ButtonsClick(ButtonDorvitec button, EventArgs e)
        {
            // The return value. It becomes false when a confirmation is declined or Save fails; a
            // Delete blocked by rights and a declined Cancel still return true.
            bool flag = true;

            //主档
            base.ButtonsClick(button, e);
            #region Switch
            // Dispatches on the button's name after the base class has handled the click. Unknown
            // names do nothing.
            switch (button.ButtonName)
            {
                case "Display":
                    // e carries the chosen bill number in ObjectDorvitec. The toolbar is refreshed
                    // with both flags after the reload, and the controls are locked.
                    _BillState = ObjectState.Display;

                    _BillID = (string)((ObjectEventArgs)e).ObjectDorvitec;
                    DisplayData(_BillID);
                    ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = _IsPosted;
                    ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.Bottom]).IsCancel = _IsCancel;
                    ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons(Dorvitec.Pos.ActionState.NormalState.ToString());

                    SetControlStatus(false);
                    break;
                case "Add":
                    // Controls are enabled before ClearUI blanks them. A new number comes from
                    // GetNewBillNo with prefix S for SPromoEx.SPromoID, and HaveCustomerRight is
                    // reset so the promotion tab opens for the new bill.
                    _BillState = ObjectState.Add;
                    ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.Bottom]).IsReset = false;

                    SetControlStatus(true);
                    ClearUI();
                    _BillID = Torvoza.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "");
                    promoMainInfo1.SPromoID = _BillID;
                    promoMainInfo1.SPromoExTypeID = Dorvitec.Common.Utility.GetSPromoExTypeByID(SPromoTypeID); //买满打折ID为5
                    HaveCustomerRight = true;

                    break;
                case "Modify":
                    // Enables editing of the loaded bill. The Modify state also makes
                    // SetControlStatus enable the overlap button.
                    _BillState = ObjectState.Modify;

                    SetControlStatus(true);
                    ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.Bottom]).IsReset = false;
                    break;
                case "Delete":
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // When the right check fails, the branch exits with flag still true and
                        // nothing deleted.
                        if (!HaveCustomerRight)
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                            break;
                        }
                        ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.Bottom]).IsReset = true;
                        ((BillOperateEventArgs)e).BillID = _BillID;
                        // The bill number is handed back through e before the delete, and the form
                        // is blanked afterwards.
                        ButtonDeleteMethod();

                        ClearUI();
                    }
                    else
                    {
                        flag = false;
                    }

                    break;
                case "Post":
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否审核", "询问", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // The posted tag is set red at once; DisplayData then sets it again from
                        // the stored Posted value.
                        if (HaveCustomerRight)
                        {
                            ButtonPostMethod();
                            txtIsPostedTag.Text = "审核";
                            txtIsPostedTag.ForeColor = Color.Red;
                            this.txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;
                            DisplayData(_BillID);
                            ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = _IsPosted;
                            ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons(Dorvitec.Pos.ActionState.NormalState.ToString());
                        }
                        else
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                        }
                    }
                    else
                    {
                        flag = false;
                    }
                    break;
                case "Save":
                    // On success the form returns to Display state with controls locked. On
                    // failure it stays editable so the data can be corrected.
                    flag = ButtionSaveMethod();

                    if (flag)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("保存成功", "提示", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

                        _BillState = ObjectState.Display;

                        SetControlStatus(false);
                        ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = _IsPosted;
                        ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons(Dorvitec.Pos.ActionState.NormalState.ToString());
                    }
                    break;
                case "Reset":
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否撤消", "询问", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // Reloads the bill from the number in the header control, which drops
                        // unsaved edits and locks the controls.
                        _BillState = ObjectState.Display;

                        ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.Bottom]).IsReset = true;
                        DisplayData(promoMainInfo1.SPromoID);
                        SetControlStatus(false);

                       
                    }
                    else
                    {
                        flag = false;
                    }
                    break;

                // Print is hidden in LoadThisWorkToFrame and does nothing here.
                case "Print":
                    break;
                case "Cancel":
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否取消", "询问", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // Cancel is refused without shop right. After a cancel, the toolbar
                        // receives both flags from the reloaded bill.
                        if (HaveCustomerRight)
                        {
                            ButtonCancelMethod();
                            DisplayData(_BillID);
                            ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.Bottom]).IsPosted = _IsPosted;
                            ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.Bottom]).IsCancel = _IsCancel;
                            ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.Bottom]).SetButtons(Dorvitec.Pos.ActionState.NormalState.ToString());
                            txtIsCancelTag.Text = "取消";
                            txtIsCancelTag.ForeColor = Color.Red;
                            this.txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
                        }
                        else
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                        }
                    }
                    break;
                case "Close":
                    // Closes the hosting console, not just this work area.
                    MainConsole.Close();
                    break;
                case "Copy":
                    ButtonCopyMethod();
                    break;
                default:
                    break;
            }
            #endregion
            // Tells the caller whether the action went through.
            return flag;
        }

        /// <summary>
        /// KeyDown事件已被主窗口接收,无需处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            e.Handled = false;
        }

   
        #region 促销方式的事件

        /// <summary>
        /// 促销方式KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvPromo_KeyDown(object sender, KeyEventArgs e)
        {
            // Down on the last row of an editable grid, or on an empty one, posts the current
            // editor and appends a row, which raises gvPromo_InitNewRow.
            if (e.KeyCode == Keys.Down)
            {
                // 自动添加新行
                if (this.gvPromo.OptionsBehavior.Editable //自动新增前必须是可编辑状态
                    && (gvPromo.FocusedRowHandle == gvPromo.RowCount - 1 || gvPromo.RowCount == 0)) //自动新增前焦点必须在最后一行
                {
                    gvPromo.PostEditor();
                    gvPromo.AddNewRow();
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete does nothing on an empty or locked grid; otherwise it removes the focused
                // row after confirmation.
                if (gvPromo.RowCount == 0) return;
                if (!this.gvPromo.OptionsBehavior.Editable) return;


                if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    gvPromo.DeleteRow(gvPromo.FocusedRowHandle);
                }
            }
        }
        /// <summary>
        /// 促销方式新行的ConditionAmount、Discount、Surcharge初始为0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvPromo_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // New tiers start at zero, so checkPromoMathod rejects them until both an amount and a
            // discount are entered. The hidden Surcharge is zeroed as well.
            gvPromo.SetRowCellValue(e.RowHandle, "ConditionAmount", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "Discount", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "Surcharge", 0);
        }

        /// <summary>
        /// Marks the edited value invalid when IsExistsSameRecord finds it already in the
        /// ConditionAmount column. For example, with tiers 500 and 1000, typing 500 in a new row
        /// shows the error.
        /// </summary>
        private void gvPromo_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (!e.Valid) return;
            string newContent = Convert.ToString(e.Value);
            bool flag = Dorvitec.Common.Utility.IsExistsSameRecord(dgPromo, gvPromo, "ConditionAmount", newContent);
            if (flag)
            {
                e.Valid = false;
                e.ErrorText = "金额(条件)不能重复,请检查！";
                
            }
        }

        #endregion
        /// <summary>
        /// Opens the overlap dialog with the header's bill number and the same SPromoExOverlap
        /// table that dgRepeat is bound to.
        /// </summary>
        private void btnRepeat_Click(object sender, EventArgs e)
        {
            //叠加
            FormGetOverlap frm = new FormGetOverlap(promoMainInfo1.SPromoID, _DsMain.Tables["SPromoExOverlap"]);
            frm.ShowDialog();
        }

        /// <summary>
        /// 店铺权限不足时禁止打开促销方式的tabPage
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControlDorvitec1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // Entry to the promotion-method tab is cancelled when HaveCustomerRight is false;
            // other tabs are not checked.
            if (e.Page.Equals(this.tabPromo))
            {
                if (!HaveCustomerRight)
                {
                    Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许查看!", "提示");
                    e.Cancel = true;
                }
            }
        }
        #region 拉伸窗体的有关事件

        /// <summary>
        /// Mouse Y at the press. Each move resizes by the change since then.
        /// </summary>
        private int y;
        /// <summary>
        /// True between a left press and its release on the tab control. MouseMove resizes only
        /// while it is set.
        /// </summary>
        private bool IsRestSize = false;
        /// <summary>
        /// Starts a resize drag and records the press height in y.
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
        /// Dragging up grows the control by the distance moved and shifts it up by the same amount,
        /// so its bottom edge stays put. For example, with y=100 and e.Y=90 the height grows by 10
        /// and the top moves up by 10. A move is refused when the new height would be 25 or less or
        /// the new top 50 or less, and X is set to 0.
        /// </summary>
        private void tabControlDorvitec1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && IsRestSize)
            {
                //当窗体的高度+鼠标移动的距离>固定值时（是解决下列错误），且tabControl1.Location.Y + e.Y - y的值>固定值时，进行下列操作
                //Y 坐标必须介于 9 到 523 之间
                if (25 < tabControlDorvitec1.Height + y - e.Y && tabControlDorvitec1.Location.Y + e.Y - y > 50)
                {
                    tabControlDorvitec1.Height += y - e.Y;
                    tabControlDorvitec1.Location.Offset(0, e.Y - y);
                    tabControlDorvitec1.Location = new Point(0, tabControlDorvitec1.Location.Y + e.Y - y);
                }
                // The anchor stays at the press point, because the control moves with the cursor
                // and the cursor stays at that point relative to the control.
            }
        }

        /// <summary>
        /// Ends the drag; later moves no longer resize.
        /// </summary>
        private void tabControlDorvitec1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IsRestSize = false;
            }
        }
        #endregion 

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, before the base class
            // cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// The tab order built here fixes the indexes used elsewhere: 0 is shops, 3 is the
        /// promotion method, 4 is members and 5 is overlaps. The two goods pages at indexes 1 and 2
        /// are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCustomer = new Dorvitec.Windows.LabelDorvitec();
            this.txtIsPostedTag = new Dorvitec.Windows.TextBoxDorvitec();
            this.promoMainInfo1 = new PromoMainInfo();
            this.gbxOptions = new Dorvitec.Windows.GroupBoxDorvitec();
            this.chkRestoreDpPrice = new DevExpress.XtraEditors.CheckEdit();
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
            this.cboxPrictType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.chkLoopCalculate = new Dorvitec.Windows.CheckBoxDorvitec();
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
            this.chkOverlayAll = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsPostedTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).BeginInit();
            this.gbxOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRestoreDpPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkManualOption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDorvitec1)).BeginInit();
            this.tabControlDorvitec1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.tabPromo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboxPrictType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLoopCalculate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPromo)).BeginInit();
            this.xtraTabPage6.SuspendLayout();
            this.xtraTabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRepeat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRepeat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsCancelTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverlayAll.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCustomer
            // 
            this.lblCustomer.BackColor = System.Drawing.Color.Transparent;
            this.lblCustomer.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCustomer.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCustomer.Location = new System.Drawing.Point(0, 0);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(647, 20);
            this.lblCustomer.TabIndex = 5;
            this.lblCustomer.Text = "5 - 买满打折(按单)";
            this.lblCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIsPostedTag
            // 
            this.txtIsPostedTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIsPostedTag.EditValue = "未审核";
            this.txtIsPostedTag.Enabled = false;
            this.txtIsPostedTag.Location = new System.Drawing.Point(560, 1);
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
            this.promoMainInfo1.Size = new System.Drawing.Size(646, 230);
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
            this.gbxOptions.Controls.Add(this.chkOverlayAll);
            this.gbxOptions.Controls.Add(this.chkManualOption);
            this.gbxOptions.Controls.Add(this.promoOptions1);
            this.gbxOptions.Location = new System.Drawing.Point(3, 258);
            this.gbxOptions.Name = "gbxOptions";
            this.gbxOptions.Size = new System.Drawing.Size(638, 79);
            this.gbxOptions.TabIndex = 74;
            this.gbxOptions.Text = "促销选项";
            // 
            // chkRestoreDpPrice
            // 
            this.chkRestoreDpPrice.Location = new System.Drawing.Point(125, 52);
            this.chkRestoreDpPrice.Name = "chkRestoreDpPrice";
            this.chkRestoreDpPrice.Properties.Caption = "还原吊牌价";
            this.chkRestoreDpPrice.Size = new System.Drawing.Size(101, 19);
            this.chkRestoreDpPrice.TabIndex = 86;
            // 
            // chkManualOption
            // 
            this.chkManualOption.Location = new System.Drawing.Point(550, 28);
            this.chkManualOption.Name = "chkManualOption";
            this.chkManualOption.Properties.Caption = "手动激活";
            this.chkManualOption.Size = new System.Drawing.Size(75, 19);
            this.chkManualOption.TabIndex = 80;
            // 
            // promoOptions1
            // 
            this.promoOptions1.CantExchange = false;
            this.promoOptions1.CantUseValueCard = false;
            this.promoOptions1.Language = "A";
            this.promoOptions1.Location = new System.Drawing.Point(8, 25);
            this.promoOptions1.Name = "promoOptions1";
            this.promoOptions1.OnlyVip = false;
            this.promoOptions1.ReturnID = 0;
            this.promoOptions1.ReturnMessage = "没有数据";
            this.promoOptions1.Size = new System.Drawing.Size(539, 24);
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
            this.tabControlDorvitec1.Size = new System.Drawing.Size(643, 196);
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
            this.xtraTabPage1.Size = new System.Drawing.Size(637, 167);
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
            this.promoCustomerCondition1.Size = new System.Drawing.Size(637, 167);
            this.promoCustomerCondition1.TabIndex = 0;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.promoGoodsCondition1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.PageVisible = false;
            this.xtraTabPage2.Size = new System.Drawing.Size(637, 118);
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
            this.promoGoodsCondition1.Size = new System.Drawing.Size(637, 118);
            this.promoGoodsCondition1.TabIndex = 0;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.promoGoodsCondition2);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.PageVisible = false;
            this.xtraTabPage3.Size = new System.Drawing.Size(637, 118);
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
            this.promoGoodsCondition2.Size = new System.Drawing.Size(637, 118);
            this.promoGoodsCondition2.TabIndex = 0;
            // 
            // tabPromo
            // 
            this.tabPromo.Controls.Add(this.cboxPrictType);
            this.tabPromo.Controls.Add(this.labelControl3);
            this.tabPromo.Controls.Add(this.chkLoopCalculate);
            this.tabPromo.Controls.Add(this.dgPromo);
            this.tabPromo.Name = "tabPromo";
            this.tabPromo.Size = new System.Drawing.Size(637, 118);
            this.tabPromo.Text = "&4.促销方式";
            // 
            // cboxPrictType
            // 
            this.cboxPrictType.Location = new System.Drawing.Point(173, 0);
            this.cboxPrictType.Name = "cboxPrictType";
            this.cboxPrictType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboxPrictType.Properties.Items.AddRange(new object[] {
            "0 - 生意额",
            "1 - 吊牌额"});
            this.cboxPrictType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboxPrictType.Size = new System.Drawing.Size(175, 20);
            this.cboxPrictType.TabIndex = 25;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(95, 3);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(72, 14);
            this.labelControl3.TabIndex = 24;
            this.labelControl3.Text = "价格计算类型";
            // 
            // chkLoopCalculate
            // 
            this.chkLoopCalculate.Location = new System.Drawing.Point(5, 0);
            this.chkLoopCalculate.Name = "chkLoopCalculate";
            this.chkLoopCalculate.Properties.Caption = "循环计算";
            this.chkLoopCalculate.Size = new System.Drawing.Size(75, 19);
            this.chkLoopCalculate.TabIndex = 14;
            // 
            // dgPromo
            // 
            this.dgPromo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgPromo.Location = new System.Drawing.Point(0, 20);
            this.dgPromo.MainView = this.gvPromo;
            this.dgPromo.Name = "dgPromo";
            this.dgPromo.Size = new System.Drawing.Size(637, 98);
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
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.promoVIPCondition1);
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.Size = new System.Drawing.Size(637, 118);
            this.xtraTabPage6.Text = "&5.促销会员";
            // 
            // promoVIPCondition1
            // 
            this.promoVIPCondition1.DataSource = null;
            this.promoVIPCondition1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.promoVIPCondition1.Location = new System.Drawing.Point(0, 0);
            this.promoVIPCondition1.Name = "promoVIPCondition1";
            this.promoVIPCondition1.Size = new System.Drawing.Size(637, 118);
            this.promoVIPCondition1.TabIndex = 2;
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.dgRepeat);
            this.xtraTabPage5.Controls.Add(this.btnRepeat);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(637, 118);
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
            this.dgRepeat.Size = new System.Drawing.Size(631, 86);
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
            this.txtIsCancelTag.Location = new System.Drawing.Point(491, 1);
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
            this.showDataControl1.Location = new System.Drawing.Point(3, 538);
            this.showDataControl1.Name = "showDataControl1";
            this.showDataControl1.ReturnID = 0;
            this.showDataControl1.ReturnMessage = "没有数据";
            this.showDataControl1.Size = new System.Drawing.Size(644, 38);
            this.showDataControl1.TabIndex = 78;
            // 
            // chkOverlayAll
            // 
            this.chkOverlayAll.Location = new System.Drawing.Point(14, 52);
            this.chkOverlayAll.Name = "chkOverlayAll";
            this.chkOverlayAll.Properties.Caption = "叠加全部";
            this.chkOverlayAll.Size = new System.Drawing.Size(75, 19);
            this.chkOverlayAll.TabIndex = 83;
            // 
            // FormPromotions5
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
            this.Name = "FormPromotions5";
            this.Size = new System.Drawing.Size(647, 573);
            this.Load += new System.EventHandler(this.FormPromotions5_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtIsPostedTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).EndInit();
            this.gbxOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkRestoreDpPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkManualOption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlDorvitec1)).EndInit();
            this.tabControlDorvitec1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            this.tabPromo.ResumeLayout(false);
            this.tabPromo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboxPrictType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLoopCalculate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPromo)).EndInit();
            this.xtraTabPage6.ResumeLayout(false);
            this.xtraTabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRepeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRepeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsCancelTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverlayAll.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
       
    }
}
