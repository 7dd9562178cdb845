/*
 * Lets a user browse, add, modify, save, post, cancel, copy and delete promotion bills of type 8
 * through the console's shop buttons. The whole bill lives in one DataSet, _DsMain, whose tables
 * are bound straight to the child condition controls and the two grids. ButtonsClick is the entry
 * point: it sets _BillState, calls the matching method, and refreshes the shop buttons from
 * _IsPosted and _IsCancel. DisplayData reloads _DsMain from SPromoEx by ID and pushes header
 * fields, name/value options and flags into the editors, and SetBillData does the reverse before
 * SPromoEx.Save. HaveCustomerRight is refreshed on every load and gates delete, post, cancel and
 * the promotion-method tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Regent.Windows;
using Regent.Generic;
using Regent.Pos;
using Torvoza.Fgs.Agent;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using Regent.Common;
using Common = Regent.Common;
using Generic = Regent.Generic;
using WsRegentModule = Regent.Generic.WsRegentModule;

namespace RentaNor
{
    public partial class FormPromotions8 : AreaWorkBase
    {
        /// <summary>
        /// Module key passed to both the lookup grid tools and the shop button tools.
        /// </summary>
        private const string ModuleID = "SpromoSaleAfterBuyForGoods";
        /// <summary>
        /// Type code used on Add to resolve the type name shown in the header; SetBillData writes
        /// the literal "8" on its own.
        /// </summary>
        private const string SPromoTypeID = "8";
        /// <summary>
        /// ID of the bill being shown or edited. It is set on Display, Add, save, copy navigation
        /// and the handleBill path, and it is written into every SPromoExProp row by SetBillData.
        /// </summary>
        private string _BillID = "";

        public static Regent.Windows.AreaWorkBase MyAreaWorkBase = null;
        private Regent.Generic.WebServiceRegentGeneric wsRegentGeneric = new WebServiceRegentGeneric();
        private Regent.Generic.WsRegentGeneric.Customer[] _Customers;
        private LookupGridTools _FindTools;
        /// <summary>
        /// Posted and cancelled flags of the loaded bill, read from the header row in DisplayData
        /// and reset by ClearUI; after each action they are pushed into the shop buttons.
        /// </summary>
        private bool _IsPosted = false;
        private bool _IsCancel = false;
        private DataSet _MasterData = new DataSet();
        /// <summary>
        /// Result of the last customer-right check for the loaded bill; Add sets it to true.
        /// Delete, Post, Cancel and opening tabPromo are refused while it is false.
        /// </summary>
        private bool HaveCustomerRight = true;
        /// <summary>
        /// Every table of the current bill, replaced on each DisplayData. The condition controls
        /// and both grids are bound to its tables, and SetBillData and Save work on this same set.
        /// </summary>
        private DataSet _DsMain;
        /// <summary>
        /// Bill ID given to the second constructor; when it is not empty, the Load handler opens
        /// that bill.
        /// </summary>
        private string _handleBill = "";
        /// <summary>
        /// Drag state for resizing the tab control: IsRestSize is true between a left press and its
        /// release, and y holds the press Y in tab-control coordinates.
        /// </summary>
        private bool IsRestSize = false;
        private int y;

        /// <summary>
        /// InitializeComponent must run before the other two calls, which touch the designer's
        /// controls. LoadThisWorkToFrame must run before SetControlStatus, which sets
        /// _FindTools.Enabled. The form opens read-only.
        /// </summary>
        public FormPromotions8(FormConsoleBase parentForm)
        {
            this.InitializeComponent();            
            this.MainConsole = parentForm;
            LoadThisWorkToFrame();
            SetControlStatus(false);            
        }

        /// <summary>
        /// Same sequence as the other constructor; it only stores handleBill first, for use in the
        /// Load handler.
        /// </summary>
        public FormPromotions8(FormConsoleBase parentForm,string handleBill)
        {
            _handleBill = handleBill;
            this.InitializeComponent();
            this.MainConsole = parentForm;
            LoadThisWorkToFrame();
            SetControlStatus(false);
        }

        /// <summary>
        /// Sets the language from the console, replaces the work tools with a lookup grid on the
        /// left and the shop button bar, then loads them. Any exception is shown in a message box
        /// instead of being thrown, so the constructor goes on with whatever tools were set.
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            DevExpress.Utils.WaitDialogForm d = null;
            try
            {
                this.Language = this.MainConsole.globalRegent.LanguageID;
                this.ClearWorkTools();
                this._FindTools = new LookupGridTools(this, ModuleID);
                this._FindTools.WorkType = Regent.Generic.ShopWorkType.FindForSPromoExType8;
                this[ToolsPosition.Left] = _FindTools;

                // The lookup grid's focused-row change opens the search dialog below.
                _FindTools.FocusedRowChanged += new EventHandler<Regent.Generic.ObjectEventArgs>(LookupGridTools_FocusedRowChanged);

                this[Regent.Generic.ToolsPosition.ShopButton] = new Regent.Pos.ShopButtonTools(this, ModuleID);
                Regent.Pos.ShopButtonTools tools = (Regent.Pos.ShopButtonTools)this[Regent.Generic.ToolsPosition.ShopButton];
                tools.ShowExportButton = false;
                tools.ShowImportButton = false;
                tools.ShowPrintButton = false;
                tools.ShowBarcodeButton = false;
                // The cancel button appears only when the user holds the SpromoExUndoAction module
                // right; export, import, print and barcode are hidden and copy is shown.
                tools.ShowCancelButton = GlobalRegent.GlobalRegentObject.RightListObject.IsHaveModuleRight("SpromoExUndoAction");
                tools.ShowCopyButton = true;
                
                // Runs after both tool slots are assigned and the button flags are set.
                this.LoadWorkTools();
            }
            catch (Exception ex)
            {
                Common.ExceptionManager.ShowMessage(ex.Message, this.Text, ex.ToString());
            }
            finally
            {
                if (d != null) d.Close();
                d = null;
            }
        }

        /// <summary>
        /// When the lookup grid's focused row changes, opens FindPromo limited to type "8". On OK,
        /// the lookup grid's own table is cleared and refilled from SPromoEx.Find; on any other
        /// result the list is left as it is.
        /// </summary>
        private void LookupGridTools_FocusedRowChanged(object sender, Generic.ObjectEventArgs e)
        {
            FindPromo find = new FindPromo(MainConsole.globalRegent);
            find.Type = "8";
            if (find.ShowDialog()==DialogResult.OK)
            {
                DataTable dt = SPromoEx.Find(find.FilterTable);
                DataTable dt1 = _FindTools.DataSource;
                // Clearing rows on the existing table keeps its columns (Bill, Posted, Date and
                // the rest); each result column is then copied by name, and SPromoID goes to Bill.
                dt1.Rows.Clear();
                foreach(DataRow row in dt.Rows)
                {
                    DataRow dr = dt1.NewRow();
                    dr["Bill"] = row["SPromoID"];
                    dr["Posted"] = row["Posted"];
                    // The three dates are stored as yyyy-MM-dd text, so their time part is dropped
                    // from the list.
                    dr["Date"] = Convert.ToDateTime(row["SPromo_Date"]).ToString("yyyy-MM-dd");
                    dr["Remark"] = row["Remark"];
                    dr["Description"] = row["Description"];
                    dr["SPromoTypeName"] = row["SPromoTypeName"];
                    dr["Cancel"] = row["Cancel"];
                    dr["TakeEffectDate"] = Convert.ToDateTime (row["TakeEffectDate"]).ToString("yyyy-MM-dd");
                    dr["LapseDate"] = Convert.ToDateTime(row["LapseDate"]).ToString("yyyy-MM-dd");
                    dt1.Rows.Add(dr);
                }
                // Assigning the table again makes the lookup grid show the new rows.
                _FindTools.DataSource = dt1;
            }
        }

        /// <summary>
        /// DisplayData("") first binds dgPromo and dgRepeat to the tables loaded for an empty ID,
        /// so GridSetting finds a data source and the columns it hides and captions. ClearUI then
        /// empties rows and flags, and the form starts read-only.
        /// </summary>
        private void FormPromotions8_Load(object sender, EventArgs e)
        {
            DisplayData("");
            GridSetting();
            ClearUI();
            SetControlStatus(false);
            // With a bill ID from the second constructor, that bill is loaded and the shop buttons
            // are set from its posted flag.
            if (_handleBill != "")
            {
                _BillID = _handleBill;
                DisplayData(_handleBill);

                ((ShopButtonTools)this[ToolsPosition.ShopButton]).IsPosted = _IsPosted;
                ((ShopButtonTools)this[ToolsPosition.ShopButton]).SetButtons("NormalState");
            } 
        }

        /// <summary>
        /// Resets every child control, the three check boxes, and both status tags to not posted
        /// and not cancelled. In _DsMain only SPromoExOverlap and SPromoExSpType8 are emptied here.
        /// </summary>
        private void ClearUI()
        {
            promoOptions1.Reset();
            promoMainInfo1.Reset();
            promoCustomerCondition1.Reset();
            promoGoodsCondition1.Reset();
            promoGoodsCondition2.Reset();
            showDataControl1.Reset();
            promoVIPCondition1.Reset();
            chkManualOption.Checked = false;
            chkOverlayAll.Checked = false;
            chkSuperposeDiscountTicket.Checked = false;
            // _DsMain is null only before the first DisplayData.
            if (_DsMain != null)
            {
                _DsMain.Tables["SPromoExOverlap"].Rows.Clear();
                _DsMain.Tables["SPromoExSpType8"].Rows.Clear();
            }

            // DisplayData relies on this reset when no header row is found, because it then draws
            // the tags from these flags.
            _IsPosted = false;
            _IsCancel = false;
            txtIsPostedTag.Text = "未审核";
            txtIsPostedTag.ForeColor = Color.Blue;
            txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;

            txtIsCancelTag.Text = "未取消";
            txtIsCancelTag.ForeColor = Color.Blue;
            txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;
        }

        #region 设置可编辑状态

        /// <summary>
        /// Makes all editors editable or read-only together, and the lookup grid the opposite, so
        /// no other bill can be picked while one is being edited. btnRepeat follows _BillState, not
        /// the argument, and is enabled only in modify state, so callers set _BillState first. For
        /// example, Add sets add and then passes true: editors on, btnRepeat off.
        /// </summary>
        private void SetControlStatus(bool enabled)
        {
            promoOptions1.Enabled = enabled;
            promoMainInfo1.Enabled = enabled;
            promoCustomerCondition1.SetControlStatus(enabled);
            promoGoodsCondition1.SetControlStatus(enabled);
            promoGoodsCondition2.SetControlStatus(enabled);
            gvPromo.OptionsBehavior.Editable = enabled;
            promoVIPCondition1.SetControlStatus(enabled);
            chkManualOption.Enabled = enabled;
            rdoSuitType.Enabled = enabled;
            if (this._BillState == Regent.Generic.WsRegentModule.ObjectState.modify)
            {
                btnRepeat.Enabled = true;
            }
            else
            {
                btnRepeat.Enabled = false;
            }
            // _FindTools must already exist; see the constructor.
            _FindTools.Enabled = !enabled;
            chkOverlayAll.Enabled = enabled;
            chkSuperposeDiscountTicket.Enabled = enabled;
        }
        #endregion

        #region 按钮操作函数
        /// <summary>
        /// Validates, copies the editors into _DsMain, checks the user's shop right against the
        /// bill's channel table, saves, and reloads from the server. Returns false after any failed
        /// check, true after the save.
        /// </summary>
        private bool ButtionSaveMethod()
        {
            
            if (!CheckSaveData())
                return false;

            SetBillData(_DsMain);

            // The channel table is copied into its own DataSet because a DataTable can belong to
            // only one DataSet, and adding the original would throw.
            DataTable dtCustomer = _DsMain.Tables["SPromoExCustomer"].Copy();
            DataSet dsCustomer = new DataSet();
            dsCustomer.Tables.Add(dtCustomer);
            //检查店铺权限
            if (!SPromoEx.CheckCustomerRight(this.MainConsole.globalRegent.UserID, dsCustomer))
            {
                Common.Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
                return false;
            }
            // Modify state updates the stored bill; any other state saves it as a new one.
            bool IsModify = false;
            if (_BillState == Regent.Generic.WsRegentModule.ObjectState.modify)
                IsModify = true;
            // Save returns the stored bill's ID. Reloading it replaces _DsMain and refreshes
            // HaveCustomerRight and both flags.
            _BillID = SPromoEx.Save(_DsMain, IsModify, promoMainInfo1.SPromoID, this.MainConsole.globalRegent.UserID);
            promoMainInfo1.SPromoID = _BillID;
            DisplayData(_BillID);
            
            return true;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure. The first five are hard stops
        /// with a message: the year, month and day lists when SpDateType is 2, lapse date not
        /// before effect date, BalanceDiscount in range, Priority set, and valid method rows.
        /// Missing channels, goods conditions, goods contents or VIPs only ask for confirmation;
        /// answering No switches to that tab (0, 1, 2, 4) and fails.
        /// </summary>
        private bool CheckSaveData()
        {
            if (promoMainInfo1.SpDateType==2)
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

            // Equal effect and lapse dates pass; only a lapse date before the effect date fails.
            if (promoMainInfo1.TakeEffectDate > promoMainInfo1.LapseDate)
            {
                Common.Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }

            // The range is above 0 and up to 1 inclusive: 1 and 0.85 pass, while 0 and 1.2 fail.
            if (promoMainInfo1.BalanceDiscount > 1 || promoMainInfo1.BalanceDiscount<=0)
            {
                Common.Utility.ShowMessage("商场额计算折扣要大于0并且不能大于1", "数据检查");
                return false;
            }

            if (promoMainInfo1.Priority == "")
            {
                Common.Utility.ShowMessage("优先级必须设置", "数据检查");
                return false;
            }

            if (!checkPromoMathod())
            {
                Common.Utility.ShowMessage("请设置数量条件价格", "数据检查");
                // Index 3 is tabPromo. Switching to it passes through
                // tabControlRegent1_SelectedPageChanging, which refuses it without the customer
                // right.
                tabControlRegent1.SelectedTabPageIndex = 3;
                return false;
            }

            // In agent mode a bill with no channel cannot be saved; otherwise the user can confirm
            // that it applies to all shops.
            if (!checkCustomer())
            {
                if (!GlobalRegent.IsAgentMode)
                {
                    if (Common.Utility.ShowMessage("没有选择促销店铺，是否按所有店铺进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        tabControlRegent1.SelectedTabPageIndex = 0;
                        return false;
                    }
                }
                else
                {
                    Common.Utility.ShowMessage("请选择促销店铺","");
                    tabControlRegent1.SelectedTabPageIndex = 0;
                    return false;
                }
            }
            if (!checkGoodsCondition())
            {
                if (Common.Utility.ShowMessage("没有选择促销货品条件，是否按所有货品进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlRegent1.SelectedTabPageIndex = 1;
                    return false;
                }
            }

            if (!checkGoodsContent())
            {
                if (Common.Utility.ShowMessage("没有选择促销货品内容，是否按所有货品内容促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlRegent1.SelectedTabPageIndex = 2;
                    return false;
                }
            }

            if (!checkVip())
            {
                if (Common.Utility.ShowMessage("没有选择VIP，是否按所有VIP促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlRegent1.SelectedTabPageIndex = 4;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True only when dgPromo has rows and every row not marked deleted has a non-zero
        /// ConditionQuantity and Price. Example: rows (2, 199) and (3, 0) return false at the
        /// second row. A row added with the Down key starts at 0 and 0, so it fails until both
        /// values are typed.
        /// </summary>
        private bool checkPromoMathod()
        {
            DataTable dt = (DataTable)dgPromo.DataSource;
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }
            decimal qty = 0;
            decimal price = 0;
            foreach(DataRow row in dt.Rows)
            {
                // Deleted rows stay in the table until changes are accepted, and reading their
                // fields throws, so they are skipped.
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                qty = GenericObject.ConvertToDecimal(row["ConditionQuantity"]);
                price = GenericObject.ConvertToDecimal(row["Price"]);
                if (qty == 0 || price == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// This check and the next three each report whether one of the bill's tables has rows, as
        /// judged by GenericObject.IsHasRow; they feed the confirmation prompts in CheckSaveData.
        /// </summary>
        private bool checkVip()
        {
            DataTable dt = _DsMain.Tables["SPromoExVip"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }
            return true;
        }

        private bool checkCustomer()
        {
            DataTable dt = _DsMain.Tables["SPromoExCustomer"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }
            return true;
        }
        

        private bool checkGoodsCondition()
        {
            DataTable dt = _DsMain.Tables["SPromoExGoodsCondition"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }
            return true;
        }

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
        /// Rebuilds the header row of SPromoEx and all SPromoExProp option rows from the editors.
        /// Other tables are not touched here; they are the ones the controls were bound to in
        /// DisplayData.
        /// </summary>
        private void SetBillData(DataSet ds)
        {
            // Clearing the rows first and then adding one keeps the header at exactly one row.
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
            // Type is written as the literal "8", the same value as SPromoTypeID.
            dr["SPromoTypeID"] = "8";
            dr["BalanceDiscount"] = promoMainInfo1.BalanceDiscount;
            dr["ChannelID"] = GlobalRegent.ChannelID;
            dr["Priority"] = promoMainInfo1.Priority;
            dr["Exclusive"] = promoMainInfo1.Exclusive;
            //促销选项
            ds.Tables["SPromoExProp"].Rows.Clear();

            DataRow row = null;

            // values and names are paired by index, so a new option must go at the same position
            // in both arrays. Each name must also match the name DisplayData reads back with
            // GetPromoOption. Booleans are stored as "1" or "0": for example, a checked
            // chkOverlayAll gives the row (OverlayAll, "1").
            bool[] values = new bool[] {
            promoOptions1.CantExchange,
            promoOptions1.CantUseValueCard,
            promoOptions1.OnlyVip,
            promoOptions1.VipNotDiscount,
            promoOptions1.VipNotIntegral, 
            chkManualOption.Checked,
            chkOverlayAll.Checked,
            chkSuperposeDiscountTicket.Checked};

            string[] names = new string[] {
            "CantExchange",
            "CantUseValueCard",
            "OnlyVip",
            "VipNotDiscount",
            "VipNotIntegral",
            "IsManual",
            "OverlayAll",
            "SuperposeDiscountTicket"
            };
            for (int k = 0; k < values.Length; k++)
            {
                row = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(row);
                row["SPromoID"] = _BillID;
                row["Name"] = names[k];
                row["Value"] = (values[k] ? "1" : "0");
            }

            // SuitType stores the radio group's EditValue, one of the item values 0 to 3.
            row = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(row);
            row["SPromoID"] = _BillID;
            row["Name"] = "SuitType";
            row["Value"] = rdoSuitType.EditValue;

            // These three options are stored as integers, not as "1" or "0". In all SPromoExProp
            // ends with 12 rows: 8 flags, SuitType, and these 3.
            int[] values2 = new int[] {promoMainInfo1.SpDateType,promoGoodsCondition1.GroupType,promoGoodsCondition2.GroupType};
            string[] names2 = new string[] {"SpDateType","GoodsConditionGroupType","GoodsContentGroupType"};
            for (int k = 0; k < values2.Length; k++)
            {
                row = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(row);
                row["SPromoID"] = _BillID;
                row["Name"] = names2[k];
                row["Value"] = values2[k];
            }
        }

        /// <summary>
        /// Loads the bill with the given ID, shows tab 0, refreshes HaveCustomerRight, copies
        /// header fields and flags, then binds every detail table and reads back each option
        /// SetBillData wrote. With no header row, ClearUI resets the editors, but the loaded tables
        /// are still bound.
        /// </summary>
        private void DisplayData(string id)
        {
            _DsMain = SPromoEx.SelectByID(id);

            // Switching to tab 0 is never refused, because the page-changing handler only guards
            // tabPromo.
            if (tabControlRegent1.SelectedTabPageIndex != 0)
            {
                tabControlRegent1.SelectedTabPageIndex = 0;
            }

            HaveCustomerRight = SPromoEx.CheckCustomerRight(this.MainConsole.globalRegent.UserID, id);

            // Tables[0] is taken as the header table, and its first row as the bill.
            if (_DsMain.Tables[0].Rows.Count > 0)
            {
                DataRow row = _DsMain.Tables[0].Rows[0];
                string spid = GenericObject.ConvertToString(row["SPromoTypeID"]);
                promoMainInfo1.SPromoExTypeID = Regent.Common.Utility.GetSPromoExTypeByID(spid);
                promoMainInfo1.SPromoID = GenericObject.ConvertToString(row["SPromoID"]);
                promoMainInfo1.Description = GenericObject.ConvertToString(row["Description"]);
                promoMainInfo1.Manual_ID = GenericObject.ConvertToString(row["Manual_ID"]);
                promoMainInfo1.Remark = GenericObject.ConvertToString(row["Remark"]);
                promoMainInfo1.SPromo_Date = Convert.ToDateTime(row["SPromo_Date"]);
                promoMainInfo1.TakeEffectDate = Convert.ToDateTime(row["TakeEffectDate"]);
                promoMainInfo1.LapseDate = Convert.ToDateTime(row["LapseDate"]);
                promoMainInfo1.BalanceDiscount = GenericObject.ConvertToDecimal(row["BalanceDiscount"]);
                promoMainInfo1.Exclusive = GenericObject.ConvertToBoolean(row["Exclusive"]);
                promoMainInfo1.Priority = GenericObject.ConvertToString(row["Priority"]);
                _IsPosted = GenericObject.ConvertToBoolean(row["Posted"]);
                _IsCancel = GenericObject.ConvertToBoolean(row["Cancel"]);
                Utility.ShowOperator(showDataControl1, row);
            }
            else
            {
                ClearUI();
            }

            // Runs in both branches and replaces the type name set from the header row with the
            // console's Text.
            promoMainInfo1.SPromoExTypeID = this.MainConsole.Text;
            promoMainInfo1.YearDataSource = _DsMain.Tables["SPromoExYear"];
            promoMainInfo1.MonthDataSource = _DsMain.Tables["SPromoExMonth"];
            promoMainInfo1.DayDataSource = _DsMain.Tables["SPromoExDay"];
            promoMainInfo1.WeekDataSource = _DsMain.Tables["SPromoExWeek"];
            promoMainInfo1.TimeDataSource = _DsMain.Tables["SPromoExTime"];
            // Each name read here must match one written in SetBillData.
            promoMainInfo1.SpDateType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SpDateType"));

            //促销选项
            promoOptions1.CantExchange = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantExchange"));
            promoOptions1.CantUseValueCard = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantUseValueCard"));
            promoOptions1.OnlyVip = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OnlyVip"));
            promoOptions1.VipNotDiscount = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotDiscount"));
            promoOptions1.VipNotIntegral = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotIntegral"));
            // Converted to int so the value matches the integer values of the radio items.
            rdoSuitType.EditValue = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SuitType"));
            chkManualOption.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "IsManual"));
            chkOverlayAll.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OverlayAll"));
            chkSuperposeDiscountTicket.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SuperposeDiscountTicket"));

            //促销渠道
            promoCustomerCondition1.DataSource = _DsMain.Tables["SPromoExCustomer"];
            //促销货品条件
            promoGoodsCondition1.DataSource = _DsMain.Tables["SPromoExGoodsCondition"];
            promoGoodsCondition1.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsConditionGroupType"));
            //促销货品内容
            promoGoodsCondition2.DataSource = _DsMain.Tables["SPromoExGoodsContent"];
            promoGoodsCondition2.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsContentGroupType"));
            //买满促销
            dgPromo.DataSource = _DsMain.Tables["SPromoExSpType8"];

            //促销VIP
            promoVIPCondition1.DataSource = _DsMain.Tables["SPromoExVip"];

            // Tags are drawn from the flags: red when posted or cancelled, blue otherwise.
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

            // FormGetOverlap receives this same SPromoExOverlap table from btnRepeat_Click.
            dgRepeat.DataSource = _DsMain.Tables["SPromoExOverlap"];
        }

        /// <summary>
        /// Column setup runs only when a grid has a data source, so it depends on DisplayData
        /// having bound the tables first, and the named columns must exist in those tables. It is
        /// called once, from the Load handler.
        /// </summary>
        private void GridSetting()
        {
            //买满促销
            if (dgPromo.DataSource != null)
            {
                gvPromo.Columns["SPromoID"].Visible = false;
                gvPromo.Columns["Surcharge"].Visible = false;
                gvPromo.Columns["ConditionQuantity"].Caption = "数量(条件)";
                gvPromo.Columns["Price"].Caption = "价格";
            }
            // Sorting is turned off whether or not the grid has a data source.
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
        /// Deletes the bill with _BillID on the server under the current user; the caller clears
        /// the form afterwards.
        /// </summary>
        private void ButtonDeleteMethod()
        {
            SPromoEx.DeleteByID(_BillID, this.MainConsole.globalRegent.UserID);
            Common.Utility.ShowMessage("删除成功", "提示信息");
        }

        /// <summary>
        /// Posts the bill under the current user; the caller reloads it to pick up the new flag.
        /// </summary>
        private void ButtonPostMethod()
        {
            SPromoEx.Post(this._BillID, this.MainConsole.globalRegent.UserID);
            Common.Utility.ShowMessage("审核成功", "提示信息");
        }

        #region 复制单据
        /// <summary>
        /// Copying needs a loaded bill made by the current user or with no operator recorded. The
        /// current _DsMain is saved as a new bill (IsModify false), and the returned ID can be
        /// opened at once.
        /// </summary>
        private void ButtonCopyMethod()
        {
            if (this._BillID == string.Empty)
            {
                Regent.Common.Utility.ShowMessage("请选择需要复制的单据!", "提示");
                return;
            }
            else if (_DsMain != null && _DsMain.Tables[0].Rows.Count > 0 && (Regent.Generic.GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != this.MainConsole.globalRegent.UserID && Regent.Generic.GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != ""))
            {
                Regent.Common.Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
                return;
            }
            if (DevExpress.XtraEditors.XtraMessageBox.Show("确认复制当前单据吗?", "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                string id = SPromoEx.Save(_DsMain, false, promoMainInfo1.SPromoID, this.MainConsole.globalRegent.UserID);

                if (DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("生成单据[{0}],是否定位该单？", id), "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    _BillID = id;
                    DisplayData(id);
                    
                    ((ShopButtonTools)this[ToolsPosition.ShopButton]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.ShopButton]).SetButtons("NormalState");
                }
            }
        }
        #endregion

        /// <summary>
        /// Cancels the bill on the server, then writes an operation log entry for this module with
        /// the bill ID.
        /// </summary>
        private void ButtonCancelMethod()
        {
            SPromoEx.Cancel(_BillID, this.MainConsole.globalRegent.UserID);
            Common.Utility.ShowMessage("取消成功", "提示信息");

            Torvoza.Eip.BusinessCommon.RecordOperateLogData(0, "RentaNor.dll", "买满促销(按货品)", "取消", _BillID, "");
        }
        #endregion

        #region Consle按钮
        /// <summary>
        /// Handles the console buttons after the base handler has run. Returns false when the user
        /// answers No to a confirmation or Save fails, and true in every other case, including a
        /// refusal for missing rights.
        /// </summary>
        public override bool ButtonsClick(Regent.Windows.ButtonRegent button, EventArgs e)
        {
            bool result = true;
            base.ButtonsClick(button, e);
            switch (button.ButtonName)
            {
                case "Display":   //显示
                    this._BillState = Regent.Generic.WsRegentModule.ObjectState.display;
                    // For Display, the event args carry the bill ID in ObjectRegent.
                    _BillID = (string)((Generic.ObjectEventArgs)e).ObjectRegent;
                    DisplayData(_BillID);

                    ((ShopButtonTools)this[ToolsPosition.ShopButton]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.ShopButton]).IsCancel = _IsCancel;
                    ((ShopButtonTools)this[ToolsPosition.ShopButton]).SetButtons("NormalState");
                    SetControlStatus(false);
                    break;
                case "Add":        //增加
                    // The state is set before SetControlStatus, which leaves btnRepeat disabled;
                    // the form is then cleared and given a new bill number drawn for
                    // SPromoEx.SPromoID with prefix "S".
                    this._BillState = WsRegentModule.ObjectState.add;
                    ((ShopButtonTools)this[ToolsPosition.ShopButton]).IsReset = false;
                    this.SetControlStatus(true);
                    ClearUI();
                    _BillID = Torvoza.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "");
                    promoMainInfo1.SPromoID =_BillID;
                    promoMainInfo1.SPromoExTypeID = Common.Utility.GetSPromoExTypeByID(SPromoTypeID);
                    // A new bill starts with the right granted; the channel right is checked again
                    // on save.
                    HaveCustomerRight = true;
                    break;
                case "Modify":      //修改
                    // Modify state makes SetControlStatus enable btnRepeat.
                    this._BillState = WsRegentModule.ObjectState.modify;
                    SetControlStatus(true);
                    ((ShopButtonTools)this[ToolsPosition.ShopButton]).IsReset = false;
                    break;
                case "Delete":      //删除
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // HaveCustomerRight comes from the last DisplayData.
                        if (HaveCustomerRight)
                        {
                            ((ShopButtonTools)this[ToolsPosition.ShopButton]).IsReset = true;
                            ((Regent.Windows.BillOperateEventArgs)e).BillID = _BillID;
                            ButtonDeleteMethod();
                            ClearUI();
                        }
                        else
                        {
                            Common.Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                        }
                    }
                    else
                    {
                        result = false;
                        return result;
                    }
                    break;
                case "Post":       //审核
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否审核", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (HaveCustomerRight)
                        {
                            ButtonPostMethod();
                            // The tag is set at once, then redrawn from the server's flag by
                            // DisplayData.
                            txtIsPostedTag.Text = "审核";
                            txtIsPostedTag.ForeColor = Color.Red;
                            txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;
                            DisplayData(_BillID);
                            ((ShopButtonTools)this[ToolsPosition.ShopButton]).IsPosted = _IsPosted;
                            ((ShopButtonTools)this[ToolsPosition.ShopButton]).SetButtons("NormalState");
                        }
                        else
                        {
                            Common.Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                        }
                    }
                    else
                    {
                        result = false;
                        return result;
                    }
                    break;
                case "Save":     //保存  
                    // On success Save has already reloaded the bill; the form goes back to display
                    // state and read-only.
                    result = ButtionSaveMethod();
                    if (result)
                    {
                        XtraMessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this._BillState = WsRegentModule.ObjectState.display;
                        this.SetControlStatus(false);
                        ((ShopButtonTools)this[ToolsPosition.ShopButton]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.ShopButton]).SetButtons("NormalState");
                    }
                    break;
                case "Reset":    //撤消
                    if(XtraMessageBox.Show("请确认是否撤消","询问",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)==DialogResult.Yes)
                    {
                        this._BillState = WsRegentModule.ObjectState.display;
                        ((ShopButtonTools)this[ToolsPosition.ShopButton]).IsReset = true;
                        // Reloads the ID shown in the header, so unsaved edits are thrown away.
                        DisplayData(promoMainInfo1.SPromoID);
                        SetControlStatus(false);
                    }
                    else
                    {
                        result = false;
                        return result;
                    }
                    break;
                case "Print": //打印
                    break;
                case "Cancel":
                    if (XtraMessageBox.Show("请确认是否取消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (HaveCustomerRight)
                        {
                            // Cancels and logs, then reloads so the shop buttons get the new
                            // flags.
                            ButtonCancelMethod();
                            DisplayData(this._BillID);
                            ((ShopButtonTools)this[ToolsPosition.ShopButton]).IsPosted = _IsPosted;
                            ((ShopButtonTools)this[ToolsPosition.ShopButton]).IsCancel = _IsCancel;
                            ((ShopButtonTools)this[ToolsPosition.ShopButton]).SetButtons("NormalState");

                            txtIsCancelTag.Text = "取消";
                            txtIsCancelTag.ForeColor = Color.Red;
                            txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
                        }
                        else
                        {
                            Common.Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                        }                        
                    }
                    else
                    {
                        result = false;
                        return result;
                    }
                    break;
                case "Close":
                    this.MainConsole.Close();
                    break;
                case "Copy":
                    ButtonCopyMethod();
                    break;
                default:
                    break;
            }
            return result;
        }
        #endregion

        #region 快捷键功能
        /// <summary>
        /// Leaves console keys unhandled so they pass on.
        /// </summary>
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {            
            e.Handled = false;
        }
        #endregion

        #region 按数量控制列
        /// <summary>
        /// Down on the last row, or on an empty grid, commits the open editor and appends a row,
        /// but only while the grid is editable. Delete asks for confirmation and removes the
        /// focused row; it does nothing on an empty or read-only grid.
        /// </summary>
        private void gvPromo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (gvPromo.OptionsBehavior.Editable && (gvPromo.FocusedRowHandle == gvPromo.RowCount - 1 || gvPromo.RowCount == 0))
                {
                    // PostEditor stores the cell being typed before the new row takes focus.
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
                if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    gvPromo.DeleteRow(gvPromo.FocusedRowHandle);
                }
            }
        }

        /// <summary>
        /// New rows start with 0 in all three number columns; checkPromoMathod rejects them until a
        /// quantity and a price are typed.
        /// </summary>
        private void gvPromo_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            gvPromo.SetRowCellValue(e.RowHandle, "ConditionQuantity", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "Surcharge", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "Price", 0);
        }

        /// <summary>
        /// Refuses an edit whose value, as text, Common.Utility.IsExistsSameRecord reports as
        /// already present under ConditionQuantity; an edit that is already invalid is left alone.
        /// Example: with quantities 2 and 3 present, typing 3 in another row is refused with the
        /// error text.
        /// </summary>
        private void gvPromo_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (!e.Valid)
                return;

            string CurrentConditionQty = Convert.ToString(e.Value);
            bool isExists = Common.Utility.IsExistsSameRecord(dgPromo, gvPromo, "ConditionQuantity",CurrentConditionQty);
            if (isExists)
            {
                e.Valid = false;
                e.ErrorText = "数量(条件)不能重复,请检查！";
            }
        }
        #endregion

        #region 叠加单据
        /// <summary>
        /// Opens FormGetOverlap modally with the bill ID and the SPromoExOverlap table that
        /// dgRepeat shows; the button is enabled only in modify state.
        /// </summary>
        private void btnRepeat_Click(object sender, EventArgs e)
        {
            FormGetOverlap fgo = new FormGetOverlap(promoMainInfo1.SPromoID, _DsMain.Tables["SPromoExOverlap"]);
            fgo.ShowDialog();
        }       
        #endregion    

        #region 选择页TAB
        /// <summary>
        /// Only tabPromo is guarded: without the customer right the switch is cancelled with a
        /// message, and this also holds when CheckSaveData moves to index 3.
        /// </summary>
        private void tabControlRegent1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (e.Page.Equals(tabPromo))
            {
                if (!HaveCustomerRight)
                {
                    Common.Utility.ShowMessage("店铺权限不足，不允许查看!", "提示");
                    e.Cancel = true;
                }
            }
        }
        #endregion

        #region 调整TABCONTROL的高
        /// <summary>
        /// While dragging, y - e.Y is the upward movement since the press. Example: y 10 and e.Y 4
        /// grow the height by 6 and move the top up by 6. The change is applied only if the new
        /// height stays above 25 and the new top stays below 50 from the form's top edge is not
        /// allowed, that is, above 50; the left edge is set to 0.
        /// </summary>
        private void tabControlRegent1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && IsRestSize)
            {
                if (25 < tabControlRegent1.Height + y - e.Y && tabControlRegent1.Location.Y + e.Y - y > 50)
                {
                    tabControlRegent1.Height += y - e.Y;
                    tabControlRegent1.Location = new Point(0, tabControlRegent1.Location.Y + e.Y - y);
                }
                // The anchor stays at the press point, because the control moves with the cursor
                // and the cursor stays at that point relative to the control.
            }
        }

        private void tabControlRegent1_MouseDown(object sender, MouseEventArgs e)
        {
            // A left press anywhere on the tab control starts a resize drag. y keeps the
            // pointer Y at the press for the moves.
            if (e.Button == MouseButtons.Left)
            {
                IsRestSize = true;
                y = e.Y;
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
