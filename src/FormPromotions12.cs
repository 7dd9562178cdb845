/*
 * Maintains promotion type 12 bills, which let VIP members exchange points for goods. A bill is
 * kept in one DataSet, _DsMain, which SPromoEx.SelectByID loads and whose tables are bound to the
 * sub-controls and grids. Toolbar buttons reach ButtonsClick, which moves the form between
 * Display, Add and Modify states and calls the save, post, cancel, delete and copy helpers. Saving
 * runs CheckSaveData, then SetBillData writes the header and option rows back into _DsMain, then
 * SPromoEx.Save stores it and DisplayData reloads the saved bill. Grid rows can be typed in or
 * imported from an Excel sheet, and the import writes a result text back into the workbook.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Regent.Common;
using Regent.Fgs.Forms;
using Regent.Generic;
using Regent.Generic.WsRegentGeneric;
using Regent.Windows;
using Regent.Pos;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Torvoza.Eip;
using Torvoza.Fgs.Agent;
using DevExpress.XtraGrid.Views.Base;
using Regent.Generic.WsRegentModule;
using Common = Regent.Common;

namespace RentaNor
{
    public partial class FormPromotions12 : AreaWorkBase
    {
        #region 字段及属性
        /// <summary>
        /// Module key passed to both tool panels, so the lookup list and the button bar load the
        /// settings and rights of this module.
        /// </summary>
        private const string ModuleID = "SpromoVipIntegralChangeGoods";
        private string _BillID = "";
        /// <summary>
        /// Service client used only to look up a goods name after one is picked with Enter in the
        /// Goods_No column; its ReturnID tells whether that lookup succeeded.
        /// </summary>
        WebServiceRegentGeneric wsRegentGeneric = new WebServiceRegentGeneric();
        private Regent.Generic.WsRegentGeneric.Customer[] _Customers;
        /// <summary>
        /// Type code written into every saved header row and used to filter FindPromo, so this form
        /// only lists and stores type 12 bills.
        /// </summary>
        private const string SPromoTypeID = "12";
        private LookupGridTools _FindTools;
        /// <summary>
        /// Posted and cancelled flags of the bill on screen, set by DisplayData from the header row
        /// and reset by ClearUI; the toolbar copies them to choose which buttons it enables.
        /// </summary>
        private bool _IsPosted = false;
        private bool _IsCancel = false;
        /// <summary>
        /// DataSet of the current bill; every grid and condition control is bound to one of its
        /// tables, so its tables must be cleared and not replaced while bindings are in place.
        /// </summary>
        private DataSet _DsMain;
        /// <summary>
        /// Mouse Y recorded when the left button is pressed on the tab control; MouseMove measures
        /// the drag distance from it.
        /// </summary>
        private int y;
        #endregion

        #region 自定义方法
        /// <summary>
        /// Builds the controls, then attaches the tool panels before SetControlStatus runs, because
        /// SetControlStatus reads _FindTools, which is only created in LoadThisWorkToFrame.
        /// </summary>
        public FormPromotions12(FormConsoleBase parentForm)
        {
            InitializeComponent();
            MainConsole = parentForm;

            LoadThisWorkToFrame();
            SetControlStatus(false);
        }

        /// <summary>
        /// Opens the form on a given bill; the number is kept in _handleBill, and the Load handler
        /// then displays that bill once the grids are set up.
        /// </summary>
        public FormPromotions12(FormConsoleBase parentForm, string handleBill)
        {
            _handleBill = handleBill;
            InitializeComponent();
            MainConsole = parentForm;

            LoadThisWorkToFrame();
            SetControlStatus(false);
        }
        /// <summary>
        /// Sets the language, replaces the frame's tools with a lookup list on the left and a
        /// button bar on the right, and sets which buttons show. Any exception is caught and shown
        /// in a message, so the form still opens without tools.
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            DevExpress.Utils.WaitDialogForm myWait = null;
            try
            {
                Language = MainConsole.globalRegent.LanguageID;
                ClearWorkTools();

                _FindTools = new LookupGridTools(this, ModuleID);
                _FindTools.WorkType = ShopWorkType.VipIntegralPromotion;
                this[ToolsPosition.Left] = _FindTools;
                // Focus changes in the lookup list open the search dialog, not a display of the
                // bill; see LookupGridTools_FocusedRowChanged.
                _FindTools.FocusedRowChanged += LookupGridTools_FocusedRowChanged;

                this[ToolsPosition.Right] = new ShopButtonTools(this, ModuleID);

                // 重设按钮权限控制
                ShopButtonTools MyWorkTools = (ShopButtonTools)this[ToolsPosition.Right];
                // Export, import, print and barcode stay hidden; the Cancel button only appears if
                // the user holds the SpromoExUndoAction right.
                MyWorkTools.ShowExportButton = false;
                MyWorkTools.ShowImportButton = false;
                MyWorkTools.ShowPrintButton = false;
                MyWorkTools.ShowBarcodeButton = false;
                MyWorkTools.ShowCancelButton = GlobalRegent.GlobalRegentObject.RightListObject.IsHaveModuleRight("SpromoExUndoAction");
                MyWorkTools.ShowCopyButton = true;
                // 设置显示的按钮

                LoadWorkTools();
            }
            catch (Exception err)
            {
                ExceptionManager.ShowMessage(err.Message, this.Text, err.ToString());
            }
            finally
            {
                if (myWait != null) myWait.Close();
            }
        }

        /// <summary>
        /// Opens the search dialog limited to type 12 and, on OK, replaces every row of the lookup
        /// list with the results. Each result is mapped column by column, and its three dates are
        /// turned into yyyy-MM-dd strings, e.g. a LapseDate of 31 March 2024 at 18:00 becomes
        /// "2024-03-31". A Cancel in the dialog leaves the list as it was.
        /// </summary>
        private void LookupGridTools_FocusedRowChanged(object sender, ObjectEventArgs e)
        {
            FindPromo frmFind = new FindPromo(MainConsole.globalRegent);
            frmFind.Type = SPromoTypeID;
            if (frmFind.ShowDialog() == DialogResult.OK)
            {
                DataTable datas = SPromoEx.Find(frmFind.FilterTable);
                DataTable dataSource = this._FindTools.DataSource;
                // The rows are cleared on the same table the lookup is bound to and refilled, then
                // the table is set again so the list redraws.
                dataSource.Rows.Clear();
                foreach (DataRow dataRow in datas.Rows)
                {
                    DataRow newRow = dataSource.NewRow();
                    newRow["Bill"] = dataRow["SPromoID"];
                    newRow["Posted"] = dataRow["Posted"];
                    newRow["Date"] = Convert.ToDateTime(dataRow["SPromo_Date"]).ToString("yyyy-MM-dd");
                    newRow["Remark"] = dataRow["Remark"];
                    newRow["Description"] = dataRow["Description"];
                    newRow["SPromoTypeName"] = dataRow["SPromoTypeName"];
                    newRow["Cancel"] = dataRow["Cancel"];
                    newRow["TakeEffectDate"] = Convert.ToDateTime(dataRow["TakeEffectDate"]).ToString("yyyy-MM-dd");
                    newRow["LapseDate"] = Convert.ToDateTime(dataRow["LapseDate"]).ToString("yyyy-MM-dd");
                    dataSource.Rows.Add(newRow);
                }
                _FindTools.DataSource = dataSource;
            }
        }

        /// <summary>
        /// DisplayData("") comes first so the grids are bound to the empty tables from SelectByID
        /// and GridSetting can find their columns by name. ClearUI and SetControlStatus(false) then
        /// leave an empty read-only form, and a bill passed to the constructor is loaded last.
        /// </summary>
        private void FormPromotions8_Load(object sender, EventArgs e)
        {
            DisplayData("");
            GridSetting();
            ClearUI();
            SetControlStatus(false);
            if (_handleBill != "")
            {
                _BillID = _handleBill;
                DisplayData(_handleBill);
                // 改变工具栏
                ((ShopButtonTools)this[ToolsPosition.Right]).IsPosted = _IsPosted;
                ((ShopButtonTools)this[ToolsPosition.Right]).SetButtons("NormalState");
            }
        }

        /// <summary>
        /// Resets every sub-control, empties the promotion grid table and the overlap table of
        /// _DsMain, clears both flags and puts both status boxes back to blue unposted and
        /// uncancelled. It does not reload or rebind _DsMain.
        /// </summary>
        private void ClearUI()
        {
            promoOptions1.Reset();
            promoMainInfo1.Reset();
            promoCustomerCondition1.Reset();
            promoGoodsCondition1.Reset();
            promoGoodsCondition2.Reset();
            showDataControl1.Reset();

            // _DsMain is still null if ClearUI runs before any DisplayData call.
            if (_DsMain != null)
            {
                _DsMain.Tables["SPromoExOverlap"].Rows.Clear();
                _DsMain.Tables["SPromoExSpType12"].Rows.Clear();
            }

            _IsPosted = false;
            _IsCancel = false;
            this.chkOverlayAll.Checked = false;
            txtIsPostedTag.Text = "未审核";
            txtIsPostedTag.ForeColor = Color.Blue;
            txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;
            txtIsCancelTag.Text = "未取消";
            txtIsCancelTag.ForeColor = Color.Blue;
            txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;
        }

        /// <summary>
        /// Turns editing of all inputs on or off together; the lookup list is set to the opposite
        /// so the user cannot switch bills while editing.
        /// </summary>
        private void SetControlStatus(bool enabled)
        {
            promoOptions1.Enabled = enabled;
            promoMainInfo1.Enabled = enabled;
            promoCustomerCondition1.SetControlStatus(enabled);
            promoGoodsCondition1.SetControlStatus(enabled);
            promoGoodsCondition2.SetControlStatus(enabled);
            this.gvPromo.OptionsBehavior.Editable = enabled;
            chkLoopCalculate.Enabled = enabled;
            this.lblPerMark.Enabled = enabled;
            this.lblPercent.Enabled = enabled;
            this.chkOnlyOne.Enabled = enabled;
            this.txtPercent.Enabled = enabled;
            this.btnImport.Enabled = enabled;
            this.chkOverlayAll.Enabled = enabled;

            // The overlay button ignores the enabled argument and is only active while the bill is
            // in Modify state, so a new unsaved bill cannot have overlays added.
            if (this._BillState == ObjectState.Modify)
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
        /// 保存按钮
        /// </summary>
        private bool ButtionSaveMethod()
        {
            if (this.CheckSaveData() == false)
            {
                return false;
            }

            // Header and option rows are written into _DsMain before the store check, so the
            // dataset sent to Save holds the values now on screen.
            this.SetBillData(this._DsMain);

            // 保存时做店铺权限判断
            DataTable dt = _DsMain.Tables["SPromoExCustomer"].Copy();
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            if (SPromoEx.CheckCustomerRight(MainConsole.globalRegent.UserID, ds) == false)
            {
                Regent.Common.Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
                return false;
            }

            bool isModify = false;
            if (this._BillState == ObjectState.Modify)
            {
                isModify = true;
            }

            // Save returns the bill number it stored under; that number becomes the current bill
            // and is shown again so the toolbar and flags match the database.
            _BillID = SPromoEx.Save(this._DsMain, isModify, promoMainInfo1.SPromoID, MainConsole.globalRegent.UserID);
            promoMainInfo1.SPromoID = _BillID;

            DisplayData(_BillID);
            return true;
        }


        /// <summary>
        /// 检查是否可保存
        /// </summary>
        /// <returns></returns>
        private bool CheckSaveData()
        {
            //判断时间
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

            // A lapse date equal to the take-effect date passes; only a lapse date earlier than it
            // is refused.
            if (promoMainInfo1.TakeEffectDate > promoMainInfo1.LapseDate)
            {
                Common.Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }

            // The balance discount must lie in (0, 1]: 0.85 and 1 pass, 0 and 1.2 are refused.
            if (promoMainInfo1.BalanceDiscount > 1 || promoMainInfo1.BalanceDiscount <= 0)
            {
                Common.Utility.ShowMessage("商场额计算折扣要大于0并且不能大于1", "数据检查");
                return false;
            }

            if (promoMainInfo1.Priority == "")
            {
                Regent.Common.Utility.ShowMessage("优先级必须设置", "数据检查");
                return false;
            }

            if (!checkPromoMathod())
            {
                Regent.Common.Utility.ShowMessage("VIP卡等级，积分和货号", "数据检查");
                // Index 3 is the fourth page, the promotion grid tab.
                this.tabControlRegent1.SelectedTabPageIndex = 3;
                return false;
            }

            // With no store rows, normal mode asks whether to apply the promotion to all stores
            // and lets the save go on if the user answers Yes; agent mode always refuses and shows
            // the store tab.
            if (!checkCustomer())
            {
                if (GlobalRegent.IsAgentMode == false)
                {
                    if (Regent.Common.Utility.ShowMessage("没有选择促销店铺，是否按所有店铺进行促销?", "询问",

                    MessageBoxButtons.YesNo,

                    MessageBoxIcon.Question) == DialogResult.No)
                    {
                        tabControlRegent1.SelectedTabPageIndex = 0;
                        return false;
                    }
                }
                else
                {
                    Regent.Common.Utility.ShowMessage("请选择促销店铺", "");
                    tabControlRegent1.SelectedTabPageIndex = 0;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Valid only if the grid table has rows and every row not marked deleted has a VIP grade,
        /// a non-zero points amount and a goods number. A row with grade "A", points 0 and goods
        /// "X01" fails the whole check.
        /// </summary>
        private bool checkPromoMathod()
        {
            DataTable dt = (DataTable)dgPromo.DataSource;
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }

            string VipGrade = "";
            string Goods_No = "";
            decimal IntegralAmount = 0;
            foreach (DataRow row in dt.Rows)
            {
                // Fields of a deleted row cannot be read, so deleted rows are skipped and do not
                // count toward the check.
                if (row.RowState == DataRowState.Deleted)
                    continue;
                VipGrade = GenericObject.ConvertToString(row["VipGrade"]);
                IntegralAmount = GenericObject.ConvertToDecimal(row["IntegralAmount"]);
                Goods_No = GenericObject.ConvertToString(row["Goods_No"]);
                if (VipGrade == "" || IntegralAmount == 0 || Goods_No == "")
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when the store table of _DsMain has at least one row.
        /// </summary>
        private bool checkCustomer()
        {
            DataTable dt = this._DsMain.Tables["SPromoExCustomer"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True when the goods condition table of _DsMain has at least one row.
        /// </summary>
        private bool checkGoodsCondition()
        {
            DataTable dt = this._DsMain.Tables["SPromoExGoodsCondition"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True when the goods content table of _DsMain has at least one row.
        /// </summary>
        private bool checkGoodsContent()
        {
            DataTable dt = this._DsMain.Tables["SPromoExGoodsContent"];
            if (!GenericObject.IsHasRow(dt))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 提取效期折扣工作窗口界面数据以写入数据集
        /// </summary>
        /// <param name="ds">带返回界面数据的数据集</param>
        private void SetBillData(DataSet ds)
        {
            // -------------------------------------------------
            // 单头
            // -------------------------------------------------
            ds.Tables["SPromoEx"].Rows.Clear();
            // The header table is cleared first so it always holds exactly one row for the bill.
            DataRow row = ds.Tables["SPromoEx"].NewRow();
            ds.Tables["SPromoEx"].Rows.Add(row);

            row["SPromoID"] = promoMainInfo1.SPromoID;
            row["Description"] = promoMainInfo1.Description;
            row["Manual_ID"] = promoMainInfo1.Manual_ID;
            row["Remark"] = promoMainInfo1.Remark;
            row["SPromo_Date"] = promoMainInfo1.SPromo_Date;
            row["TakeEffectDate"] = promoMainInfo1.TakeEffectDate;
            row["LapseDate"] = promoMainInfo1.LapseDate;
            row["SPromoTypeID"] = SPromoTypeID;
            row["BalanceDiscount"] = promoMainInfo1.BalanceDiscount;
            row["ChannelID"] = GlobalRegent.ChannelID;
            row["Priority"] = promoMainInfo1.Priority;
            row["Exclusive"] = promoMainInfo1.Exclusive;

            // -------------------------------------------------
            // 选项参数表
            // -------------------------------------------------
            ds.Tables["SPromoExProp"].Rows.Clear();

            // The eight flags and the eight names are matched by position, so both arrays must be
            // changed together; each becomes a row with Value "1" or "0".
            bool[] optionValues = new bool[] { promoOptions1.CantExchange, promoOptions1.CantUseValueCard,promoOptions1.OnlyVip,promoOptions1.VipNotDiscount,promoOptions1.VipNotIntegral,
                chkLoopCalculate.Checked,this.chkOnlyOne.Checked,chkOverlayAll.Checked};

            string[] optionNames = new string[] { "CantExchange", "CantUseValueCard", "OnlyVip", "VipNotDiscount", "VipNotIntegral",
                                                  "LoopCalculate",  "OnlyOneToExchange","OverlayAll"};

            // Option rows carry _BillID, which is set by Add, Display and Save, while the header
            // row takes its number from promoMainInfo1.
            for (int i = 0; i < optionValues.Length; i++)
            {
                row = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(row);

                row["SPromoID"] = _BillID;
                row["Name"] = optionNames[i];
                row["Value"] = (optionValues[i] ? "1" : "0");
            }

            row = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(row);

            row["SPromoID"] = _BillID;
            row["Name"] = "ExchangePer";
            // The percent box holds a whole percentage and is stored as a fraction: "15" is saved
            // as "0.15"; an empty box is stored as an empty string. DisplayData multiplies by 100
            // to show it again.
            if (this.txtPercent.Text == "")
            {
                row["Value"] = this.txtPercent.Text;
            }
            else
            {
                row["Value"] = (GenericObject.ConvertToDecimal(this.txtPercent.Text) / 100).ToString();
            }


            // Date type and the two goods group types are stored as three more option rows, giving
            // twelve rows in the option table after each call.
            int[] intOptions = new int[] { promoMainInfo1.SpDateType, promoGoodsCondition1.GroupType, promoGoodsCondition2.GroupType };

            string[] intOptionNames = new string[] 
            { 
                "SpDateType", "GoodsConditionGroupType", "GoodsContentGroupType"
            };

            for (int i = 0; i < intOptions.Length; i++)
            {
                row = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(row);

                row["SPromoID"] = _BillID;
                row["Name"] = intOptionNames[i];
                row["Value"] = intOptions[i];
            }
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        /// <param name="id"></param>
        private void DisplayData(string id)
        {
            _DsMain = SPromoEx.SelectByID(id);
            // Each load goes back to the first tab.
            if (this.tabControlRegent1.SelectedTabPageIndex != 0)
            {
                this.tabControlRegent1.SelectedTabPageIndex = 0;
            }
            // Store rights are checked per bill; the tab change handler and the Delete, Post and
            // Cancel cases read the result.
            HaveCustomerRight = SPromoEx.CheckCustomerRight(MainConsole.globalRegent.UserID, id);
            DataRow row;
            // Tables[0] is taken as the header table; its first row fills the main info and the
            // posted and cancelled flags.
            if (_DsMain.Tables[0].Rows.Count > 0)
            {
                row = _DsMain.Tables[0].Rows[0];
                string typeID = GenericObject.ConvertToString(row["SPromoTypeID"]);
                promoMainInfo1.SPromoExTypeID = Regent.Common.Utility.GetSPromoExTypeByID(typeID);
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

            // This assignment runs after the header branch, so the type text shown is always the
            // console's caption.
            promoMainInfo1.SPromoExTypeID = MainConsole.Text;
            promoMainInfo1.YearDataSource = _DsMain.Tables["SPromoExYear"];
            promoMainInfo1.MonthDataSource = _DsMain.Tables["SPromoExMonth"];
            promoMainInfo1.DayDataSource = _DsMain.Tables["SPromoExDay"];
            promoMainInfo1.WeekDataSource = _DsMain.Tables["SPromoExWeek"];
            promoMainInfo1.TimeDataSource = _DsMain.Tables["SPromoExTime"];

            // All options are read by name from the option table written by SetBillData; a name
            // with no row gives the default value of its conversion.
            promoMainInfo1.SpDateType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SpDateType"));

            promoOptions1.CantExchange = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantExchange"));
            promoOptions1.CantUseValueCard = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantUseValueCard"));
            promoOptions1.OnlyVip = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OnlyVip"));
            promoOptions1.VipNotDiscount = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotDiscount"));
            promoOptions1.VipNotIntegral = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotIntegral"));

            this.chkLoopCalculate.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "LoopCalculate"));
            chkOverlayAll.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OverlayAll"));
            this.chkOnlyOne.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OnlyOneToExchange"));
            // ExchangePer is stored as a fraction and shown as a percentage: "0.15" is shown as
            // 15; an empty value leaves the box empty.
            string str = Utility.GetPromoOptionEx(_DsMain.Tables["SPromoExProp"], "ExchangePer");
            if (str == "")
            {
                this.txtPercent.Text = "";
            }
            else
            {
                this.txtPercent.Text = (float.Parse(str) * 100).ToString();
            }
            promoCustomerCondition1.DataSource = _DsMain.Tables["SPromoExCustomer"];
            promoGoodsCondition1.DataSource = _DsMain.Tables["SPromoExGoodsCondition"];
            promoGoodsCondition1.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsConditionGroupType"));

            promoGoodsCondition2.DataSource = _DsMain.Tables["SPromoExGoodsContent"];
            promoGoodsCondition2.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsContentGroupType"));


            // The promotion grid is bound to the type 12 detail table; Save sends this same table
            // inside _DsMain.
            dgPromo.DataSource = _DsMain.Tables["SPromoExSpType12"];
            if (_IsPosted == true)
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

            if (_IsCancel == true)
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
        /// Sets captions, hides key columns and turns off sorting of the promotion grid, and gives
        /// the VIP grade column a dropdown of all grades. It needs the grids to be bound already,
        /// which the Load handler does by calling DisplayData first.
        /// </summary>
        private void GridSetting()
        {
            if (dgPromo.DataSource != null)
            {
                gvPromo.Columns["SPromoID"].Visible = false;
                gvPromo.Columns["VipGrade"].Caption = "VIP卡等级";
                gvPromo.Columns["IntegralAmount"].Caption = "积分";
                gvPromo.Columns["Goods_No"].Caption = "货号";
                gvPromo.Columns["Goods_Name"].Caption = "货品名称";
                gvPromo.Columns["Surcharge"].Caption = "金额";
                gvPromo.Columns["Goods_Name"].OptionsColumn.AllowEdit = false;
            }
            this.gvPromo.OptionsCustomization.AllowSort = false;

            DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit vipGradeCol = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            vipGradeCol.ShowFooter = false;
            vipGradeCol.ShowHeader = false;

            DataTable vipGrades = Torvoza.Fgs.Agent.VipGrade.SelectAll();
            // The expression column joins grade and name as "grade : name"; ISNULL makes a grade
            // without a name show as "grade : ".
            vipGrades.Columns.Add("DisplayCol", typeof(string), "VipGrade+' : '+ISNULL(VipGradeName,'')");
            // Columns are removed from the last one back so each removal does not shift the
            // indexes not yet visited; only the grade, name and display columns remain.
            for (int i = vipGrades.Columns.Count - 1; i >= 0; i--)
            {
                if (vipGrades.Columns[i].ColumnName != "VipGrade" && vipGrades.Columns[i].ColumnName != "VipGradeName" && vipGrades.Columns[i].ColumnName != "DisplayCol")
                {
                    vipGrades.Columns.RemoveAt(i);
                }
            }


            vipGradeCol.DataSource = vipGrades;
            vipGradeCol.DisplayMember = "DisplayCol";
            vipGradeCol.ValueMember = "VipGrade";
            vipGradeCol.NullText = "";
            // PopulateColumns creates one dropdown column per table column; the two raw ones are
            // then hidden so only the joined text shows, while the cell still stores the grade
            // code from ValueMember.
            vipGradeCol.PopulateColumns();
            vipGradeCol.Columns["VipGrade"].Visible = false;
            vipGradeCol.Columns["VipGradeName"].Visible = false;
            // The grade can only be chosen from the list, not typed.
            vipGradeCol.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

            gvPromo.Columns["VipGrade"].ColumnEdit = vipGradeCol;


            // Captions for the overlay grid, bound to the overlap table in DisplayData.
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
        /// 删除按钮
        /// </summary>
        private void ButtonDeleteMethod()
        {
            SPromoEx.DeleteByID(_BillID, MainConsole.globalRegent.UserID);
            Common.Utility.ShowMessage("删除成功", "提示信息");
        }

        /// <summary>
        /// 审核按钮
        /// </summary>
        private void ButtonPostMethod()
        {
            SPromoEx.Post(_BillID, MainConsole.globalRegent.UserID);
            Common.Utility.ShowMessage("审核成功", "提示信息");
        }

        /// <summary>
        /// Stores the loaded dataset again as a new bill (isModify false) and offers to switch to
        /// it. A bill must be selected, and one made by another user cannot be copied; a bill with
        /// no operator is allowed.
        /// </summary>
        private void ButtonCopyMethod()
        {
            if (_BillID == string.Empty)
            {
                Regent.Common.Utility.ShowMessage("请选择需要复制的单据!", "提示");
                return;
            }

            if (_DsMain != null && _DsMain.Tables[0].Rows.Count > 0)
            {
                if (GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != MainConsole.globalRegent.UserID)
                {
                    if (GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != "")
                    {
                        Regent.Common.Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
                        return;
                    }
                }
            }

            if (XtraMessageBox.Show("确认复制当前单据吗?", "询问", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            // The returned number is the new bill; the bill on screen stays unchanged unless the
            // user chooses to go to the copy.
            string newSnoID = SPromoEx.Save(_DsMain, false, promoMainInfo1.SPromoID, MainConsole.globalRegent.UserID);

            if (XtraMessageBox.Show(String.Format("生成单据[{0}],是否定位该单？", newSnoID), "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                _BillID = newSnoID;
                DisplayData(newSnoID);

                // 改变工具栏
                ((ShopButtonTools)this[ToolsPosition.Right]).IsPosted = _IsPosted;
                ((ShopButtonTools)this[ToolsPosition.Right]).SetButtons("NormalState");
            }
        }

        /// <summary>
        /// Cancels the current bill on the server, tells the user and writes an entry to the
        /// operation log.
        /// </summary>
        private void ButtonCancelMethod()
        {
            SPromoEx.Cancel(_BillID, MainConsole.globalRegent.UserID);
            Common.Utility.ShowMessage("取消成功", "提示信息");
            BusinessCommon.RecordOperateLogData(0, "RentaNor.dll", "VIP积分兑换货品", "取消", _BillID, "");
        }
        #endregion

        #region 接口重载
        /// <summary>
        /// Calls the base handler first, then acts by button name; the return value reports whether
        /// the action went through, and is false when the user declines a confirmation or a save
        /// check fails.
        /// </summary>
        public override bool ButtonsClick(ButtonRegent button, System.EventArgs e)
        {
            bool returnValue = true;
            base.ButtonsClick(button, e);
            switch (button.ButtonName)
            {
                case "Display":    // Display状态
                    _BillState = Regent.Generic.WsRegentModule.ObjectState.Display;
                    // In Display the event args carry the chosen bill number as ObjectRegent.
                    _BillID = (String)(((Regent.Generic.ObjectEventArgs)e).ObjectRegent);
                    DisplayData(_BillID);

                    ((ShopButtonTools)this[ToolsPosition.Right]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.Right]).IsCancel = _IsCancel;
                    ((ShopButtonTools)this[ToolsPosition.Right]).SetButtons("NormalState");
                    SetControlStatus(false);
                    break;

                case "Add":      // Add状态
                    _BillState = Regent.Generic.WsRegentModule.ObjectState.Add;
                    ((ShopButtonTools)this[ToolsPosition.Right]).IsReset = false;
                    // Editing is turned on before ClearUI so the cleared controls are the enabled
                    // ones.
                    SetControlStatus(true);
                    ClearUI();
                    // A new bill number is taken from the SPromoEx table's SPromoID series with
                    // prefix "S" and used both as _BillID and as the number shown.
                    _BillID = Torvoza.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "");
                    promoMainInfo1.SPromoID = _BillID;
                    promoMainInfo1.SPromoExTypeID = Regent.Common.Utility.GetSPromoExTypeByID(SPromoTypeID);
                    // A blank grid row is added and committed so the user can type straight away;
                    // the row has no SPromoID, which the Excel import uses to find and drop such
                    // rows.
                    this.gvPromo.AddNewRow();
                    this.gvPromo.UpdateCurrentRow();
                    // A new bill has no stores yet, so the user is given store rights for it.
                    HaveCustomerRight = true;
                    break;

                case "Modify":    // Modify状态
                    _BillState = Regent.Generic.WsRegentModule.ObjectState.Modify;
                    SetControlStatus(true);
                    ((ShopButtonTools)this[ToolsPosition.Right]).IsReset = false;
                    break;

                case "Delete":    // Delete事件，删
                    if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        returnValue = false;
                    }
                    else
                    {
                        // When rights are missing only a message shows; nothing is deleted and the
                        // bill stays on screen.
                        if (HaveCustomerRight == false)
                        {
                            Regent.Common.Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                        }
                        else
                        {
                            ((ShopButtonTools)this[ToolsPosition.Right]).IsReset = true;
                            ((BillOperateEventArgs)e).BillID = this._BillID;
                            ButtonDeleteMethod();
                            this.ClearUI();
                        }
                    }
                    break;

                case "Post":      // 审核
                    if (XtraMessageBox.Show("请确认是否审核", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        returnValue = false;
                    }
                    else
                    {
                        if (HaveCustomerRight == false)
                        {
                            Regent.Common.Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                        }
                        else
                        {
                            ButtonPostMethod();
                            txtIsPostedTag.Text = "审核";
                            txtIsPostedTag.ForeColor = Color.Red;
                            txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;
                            // Reloading reads the new posted flag from the server, so the toolbar
                            // gets the stored state.
                            DisplayData(_BillID);

                            ((ShopButtonTools)this[ToolsPosition.Right]).IsPosted = _IsPosted;
                            ((ShopButtonTools)this[ToolsPosition.Right]).SetButtons("NormalState");
                        }
                    }
                    break;

                case "Save":      // Save事件，Save/Add/Modify三态转换到Display状态
                    // A failed save leaves the form in its edit state with the user's entries in
                    // place.
                    returnValue = ButtionSaveMethod();

                    if (returnValue)
                    {
                        XtraMessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        _BillState = Regent.Generic.WsRegentModule.ObjectState.Display;
                        SetControlStatus(false);
                        ((ShopButtonTools)this[ToolsPosition.Right]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Right]).SetButtons("NormalState");
                    }
                    break;

                case "Reset":      // Reset事件，Add/Modify(未存盘)转换到Display状态
                    if (XtraMessageBox.Show("请确认是否撤消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        returnValue = false;
                    }
                    else
                    {
                        _BillState = Regent.Generic.WsRegentModule.ObjectState.Display;
                        ((ShopButtonTools)this[ToolsPosition.Right]).IsReset = true;
                        // The number is taken from promoMainInfo1, so an unsaved new bill reloads
                        // as empty and clears the screen, while a modified bill returns to its
                        // stored values.
                        DisplayData(promoMainInfo1.SPromoID);
                        SetControlStatus(false);
                    }
                    break;

                case "Print":    // 打印
                    break;

                case "Cancel":    // 取消(退单)
                    if (XtraMessageBox.Show("请确认是否取消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        returnValue = false;
                    }
                    else
                    {
                        if (HaveCustomerRight == false)
                        {
                            Regent.Common.Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                        }
                        else
                        {
                            ButtonCancelMethod();

                            // 刷新主页面
                            DisplayData(_BillID);
                            ((ShopButtonTools)this[ToolsPosition.Right]).IsPosted = _IsPosted;
                            ((ShopButtonTools)this[ToolsPosition.Right]).IsCancel = _IsCancel;
                            ((ShopButtonTools)this[ToolsPosition.Right]).SetButtons("NormalState");
                            txtIsCancelTag.Text = "取消";
                            txtIsCancelTag.ForeColor = Color.Red;
                            txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
                        }
                    }
                    break;

                case "Close":
                    MainConsole.Close();
                    break;
                case "Copy":
                    ButtonCopyMethod();
                    break;
                default:
                    break;
            }
            return returnValue;
        }


        /// <summary>
        /// Console key presses are always left unhandled so they pass on to other handlers.
        /// </summary>
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            e.Handled = false;
        }
        #endregion

        #region 事件处理

        /// <summary>
        /// Down on the last row, or on an empty grid, adds a row while the grid is editable; Delete
        /// asks before removing the focused row; Enter in the goods number column opens the goods
        /// picker.
        /// </summary>
        private void gvPromo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (this.gvPromo.OptionsBehavior.Editable && (this.gvPromo.FocusedRowHandle == this.gvPromo.RowCount - 1 || this.gvPromo.RowCount == 0))
                {
                    // The open editor is posted first so the value being typed is kept in the
                    // current row before the new row is added.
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
                    gvPromo.DeleteRow(gvPromo.FocusedRowHandle);
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (gvPromo.FocusedColumn.FieldName == "Goods_No")
                {
                    if (gvPromo.IsEditing)
                    {// 品次_Enter
                        // The picker always reports the key as handled, so Enter does not also
                        // move focus to the next column.
                        e.Handled = EnterToGetGoodsIDNew();
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Opens the goods filter dialog and, on OK, writes the picked goods number and its name
        /// into the focused row. If the name lookup fails (ReturnID not above zero) the row is left
        /// unchanged; it returns true in every case.
        /// </summary>
        private bool EnterToGetGoodsIDNew()
        {
            FormFilterTableGoods _FormFilter = new FormFilterTableGoods(MainConsole.globalRegent);
            _FormFilter.FormID = "AcceptGoods";
            _FormFilter.Text = "请选择一行数据";
            _FormFilter.FilterTagID = "货号";
            string _GoodsID = "";
            if (_FormFilter.ShowDialog() == DialogResult.OK)
            {
                // The editor is closed before writing so the typed text does not overwrite the
                // picked value when the edit ends.
                gvPromo.CloseEditor();
                _GoodsID = _FormFilter.DataRowReturn["GoodsID"].ToString().Trim();
                Regent.Generic.WsRegentGeneric.Goods _GetGoods = wsRegentGeneric.GetGoods(_GoodsID);
                if (wsRegentGeneric.ReturnID > 0)
                {
                    DataRow currentRow = gvPromo.GetDataRow(gvPromo.FocusedRowHandle);
                    currentRow["Goods_No"] = _GoodsID;
                    currentRow["Goods_Name"] = _GetGoods.GoodsName;
                   
                }
            }
            _FormFilter.Close();
            return true;
        }
        

        /// <summary>
        /// New rows start with zero condition quantity, surcharge and price.
        /// </summary>
        private void gvPromo_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            gvPromo.SetRowCellValue(e.RowHandle, "ConditionQuantity", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "Surcharge", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "Price",0);
        }

        /// <summary>
        /// Skips values already rejected; otherwise compares the edited value against the
        /// ConditionQuantity column through IsExistsSameRecord and, on a match, refuses the edit
        /// with a message.
        /// </summary>
        private void gvPromo_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (e.Valid == false)
            {
                return;
            }

            string content = Convert.ToString(e.Value);
            bool exist = Regent.Common.Utility.IsExistsSameRecord(dgPromo, gvPromo, "ConditionQuantity", content);
            if (exist)
            {
                e.Valid = false;
                e.ErrorText = "数量(条件)不能重复,请检查！";
            }
        }


        /// <summary>
        /// Opens the overlay picker with the bill number and the same overlap table the overlay
        /// grid is bound to.
        /// </summary>
        private void btnRepeat_Click(object sender, EventArgs e)
        {
            FormGetOverlap frm = new FormGetOverlap(promoMainInfo1.SPromoID, _DsMain.Tables["SPromoExOverlap"]);
            frm.ShowDialog();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            ImportViPGoods();
        }

        /// <summary>
        /// Reads one sheet of an Excel file into the promotion grid and writes a result text into
        /// the fifth column of each data row. Columns are read as grade, points, amount and goods
        /// number; the first row is taken as a header. A row that fails a check is skipped with its
        /// reason written in, and at the end the workbook is saved back over the chosen file.
        /// </summary>
        private void ImportViPGoods()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.DefaultExt = "xls";
            dialog.Filter = "Excel文件 (*.xls,*.xlsx)|*.xls;*.xlsx|所有文件 (*.*)|*.*";
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // 弹出选择sheet
            Torvoza.Eip.SelectExcelSheetForm sheetForm = new Torvoza.Eip.SelectExcelSheetForm();
            if (sheetForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string fileName = dialog.FileName;
            //状态栏提示
            System.Windows.Forms.Application.DoEvents();
            Torvoza.Controls.FormWaiting wForm = new Torvoza.Controls.FormWaiting();
            wForm.Show();

            // Index 4 is the fifth column, where each row's result is written.
            int colIndex = 4;
            bool hasFailedRecord = false;
            try
            {
                DataTable dt = _DsMain.Tables["SPromoExSpType12"];
                //这里要对dt的空记录 进行刷新
                DataRow[] drsTemp = dt.Select("SPromoID is null");
                foreach (DataRow dr in drsTemp)
                {
                    dt.Rows.Remove(dr);
                }
                // The file is opened for reading and writing, so a file held open elsewhere cannot
                // be imported.
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite))
                {
                    NPOI.SS.UserModel.IWorkbook wk = NPOI.SS.UserModel.WorkbookFactory.Create(fs);
                    NPOI.SS.UserModel.ISheet sheet = wk.GetSheet(sheetForm.SheetName);

                    // If the sheet is missing a message shows and the import stops; finally still
                    // closes the waiting form.
                    if (sheet == null)
                    {
                        BusinessCommon.ShowMessage(Torvoza.Eip.LanguageManager.GetLanguage("", "", "工作表不正确，请检查！"), "");
                        return;
                    }
                    wForm.ProgressBarLength = sheet.LastRowNum - sheet.FirstRowNum - 1;
                    DataTable vipGradeDt = Torvoza.Fgs.Agent.VipGrade.SelectAll();
                    DataRow dtRow;
                    // Goods lookups are cached by goods number, so each number goes to the server
                    // once per import; empty results are cached too.
                    Hashtable goodsHt = new Hashtable();
                    //从第二行开始循环
                    for (int i = sheet.FirstRowNum + 1; i <= sheet.LastRowNum; i++)
                    {
                        wForm.SetProgressValue();
                        NPOI.SS.UserModel.IRow row = sheet.GetRow(i);
                        if (row == null)
                        {//表示这条记录是空的
                            continue;
                        }

                        // Blank or missing cells read as an empty string, which then fails the
                        // grade or goods check.
                        string vipGradeStr = Torvoza.Core.ConvertService.ConvertToString(row.GetCell(0))
                            .Trim();
                        decimal integralAmount = 0;
                        decimal balanceAmount = 0;
                        string goodsNo = Torvoza.Core.ConvertService.ConvertToString(row.GetCell(3))
                            .Trim();
                        try
                        {
                            // Points must be a numeric cell; a text or missing cell throws, which
                            // marks the row "points invalid" in the result column.
                            integralAmount = Torvoza.Core.ConvertService.ConvertToDecimal(row.GetCell(1).NumericCellValue);
                        }
                        catch (Exception)
                        {
                            hasFailedRecord = true;
                            row.CreateCell(colIndex).SetCellValue("积分无效");
                            continue;
                        }

                        try
                        {
                            balanceAmount = Torvoza.Core.ConvertService.ConvertToDecimal(row.GetCell(2).NumericCellValue);
                        }
                        catch (Exception)
                        {
                            hasFailedRecord = true;
                            row.CreateCell(colIndex).SetCellValue("金额无效");
                            continue;
                        }

                        if (integralAmount < 0)
                        {
                            hasFailedRecord = true;
                            row.CreateCell(colIndex).SetCellValue("积分不能小于0");
                            continue;
                        }

                        if (balanceAmount < 0)
                        {
                            hasFailedRecord = true;
                            row.CreateCell(colIndex).SetCellValue("金额不能小于0");
                            continue;
                        }

                        // The grade must exactly match a VIP grade; single quotes are doubled so
                        // they cannot break the filter expression.
                        if (vipGradeDt.Select(String.Format("VipGrade= '{0}'", vipGradeStr.Replace("'", "''")))
                                .Length == 0)
                        {
                            hasFailedRecord = true;
                            row.CreateCell(colIndex).SetCellValue("VIP等级不存在");
                            continue;
                        }
                        DataSet ds = null;
                        if (goodsHt.Contains(goodsNo))
                        {
                            ds = (DataSet) goodsHt[goodsNo];
                        }
                        else
                        {
                            ds = Torvoza.Fgs.Agent.Goods.SelectDataByRight(Torvoza.Common.GlobalObject.UserID, goodsNo);
                            goodsHt.Add(goodsNo,ds);
                        }

                        DataTable goodsDt = null;

                        if (ds != null)
                        {
                            goodsDt = ds.Tables["Goods"];
                        }
                        // A goods number that does not exist, or that the user has no right to,
                        // gives an empty table and the row is marked failed.
                        if (!Torvoza.Common.GenericCommon.IsHasRow(goodsDt))
                        {
                            hasFailedRecord = true;
                            row.CreateCell(colIndex).SetCellValue("货号不存在或者没有该货号的权限");
                            continue;
                        }
                        // A passing row gets an empty result cell, which wipes a message left
                        // there by an earlier import.
                        row.CreateCell(colIndex).SetCellValue("");
                        // A grade and goods number pair already in the grid is updated in place,
                        // so importing the same pair twice leaves one row holding the later
                        // values.
                        DataRow[] drs = dt.Select(String.Format(
                            " VipGrade = '{0}' and Goods_No= '{1}'",vipGradeStr.Replace("'", "''"),goodsNo.Replace("'", "''")));
                        if (drs.Length > 0)
                        {
                            dtRow = drs[0];
                        }
                        else
                        {
                            dtRow = dt.NewRow();
                            dt.Rows.Add(dtRow);
                        }
                        dtRow["SPromoID"] = _BillID;
                        dtRow["VipGrade"] = vipGradeStr;
                        dtRow["IntegralAmount"] = integralAmount;
                        // Goods number and name are taken from the server's goods row, not from
                        // the sheet cell.
                        dtRow["Goods_No"] = goodsDt.Rows[0]["Goods_No"];
                        dtRow["Surcharge"] = balanceAmount;
                        dtRow["Goods_Name"] = goodsDt.Rows[0]["Goods_Name"];
                    }
                    if (hasFailedRecord)
                    {
                        XtraMessageBox.Show(Torvoza.Eip.LanguageManager.GetLanguage("", "", "部分导入失败，请打开Excel文件查看原因。"),"", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // The read stream is closed first so the file can be recreated below;
                    // FileMode.Create replaces the whole file with the workbook and its result
                    // column.
                    fs.Close();
                    //如果客户需要 导入失败并提示原因
                    using (FileStream fs2 = File.Open(fileName, FileMode.Create, FileAccess.ReadWrite))
                    {
                        wk.Write(fs2);
                        fs2.Close();
                    }
                }
            }
            finally
            {
                if(wForm !=null )
                    wForm.Close();
            }
        }

        /// <summary>
        /// 选项卡离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControlRegent1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (e.Page.Equals(tabPromo))
            {
                if (HaveCustomerRight == false)
                {
                    Regent.Common.Utility.ShowMessage("店铺权限不足，不允许查看!", "提示");
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// 鼠标点下按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControlRegent1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                IsRestSize = true;
                y = e.Y;
            }
        }
        /// <summary>
        /// 鼠标拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControlRegent1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && IsRestSize)
            {
                if (25 < this.tabControlRegent1.Height + y - e.Y && this.tabControlRegent1.Location.Y + e.Y - y > 50)
                {
                    // 改变选项卡大小
                    this.tabControlRegent1.Height += y - e.Y;
                    this.tabControlRegent1.Location.Offset(0, e.Y - y);
                    // The control is also put at X 0.
                    this.tabControlRegent1.Location = new Point(0, this.tabControlRegent1.Location.Y + e.Y - y);
                }
                // The anchor stays at the press point, because the control moves with the cursor
                // and the cursor stays at that point relative to the control.
            }
        }
        /// <summary>
        /// 鼠标抬起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControlRegent1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                IsRestSize = false;
            }
            
        }
        #endregion
        #region 私有字段
        private DataSet _MasterData = new DataSet();
        /// <summary>
        /// Whether the user holds store rights for the bill on screen; set by DisplayData and by
        /// Add, and read before Delete, Post, Cancel and opening the promotion grid tab.
        /// </summary>
        private bool HaveCustomerRight = true;
        #endregion
        /// <summary>
        /// Bill number given to the second constructor; empty means the form opens with no bill.
        /// </summary>
        string _handleBill = "";
        /// <summary>
        /// True between a left press and release on the tab control; MouseMove resizes only while
        /// it is set.
        /// </summary>
        bool IsRestSize = false;
    }
}
