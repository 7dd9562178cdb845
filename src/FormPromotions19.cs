/*
 * Edits a promotion bill of type "19" (member birthday offers by VIP grade) inside the console's
 * work area. DisplayData loads a bill by ID through SPromoEx.SelectByID into _DsMain. It spreads
 * the header row and the name/value option rows of SPromoExProp over the child controls, and binds
 * the detail tables to the grids and condition controls. On save, CheckSaveData validates,
 * SetBillData writes the controls back into the same DataSet, and SPromoEx.Save receives it whole.
 * Toolbar clicks arrive in ButtonsClick, which sets _BillState and calls SetControlStatus to
 * switch between viewing and editing. _BillID, _DsMain, _IsPosted, _IsCancel and HaveCustomerRight
 * carry the current bill between these steps.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using Dorvitec.Common;
using Dorvitec.Generic;
using Dorvitec.Generic.WsDorvitecGeneric;
using Dorvitec.Pos;
using RentaNor;
using Dorvitec.Windows;
using static Torvoza.Eip.BusinessCommon;
using Torvoza.Fgs.Agent;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WsDorvitecModule = Dorvitec.Generic.WsDorvitecModule;
using WsDorvitecGeneric = Dorvitec.Generic.WsDorvitecGeneric;

namespace RentaNor
{
    //会员特殊政策
    public partial class FormPromotions19 : Dorvitec.Windows.AreaWorkBase
    {
        public static AreaWorkBase MyAreaWorkBase = null;    //  点击【返回】按钮时记录当前页面
        /// <summary>
        /// Module key handed to both toolbars. The find tools also receive it, so it must match the
        /// module's registered code.
        /// </summary>
        private const string ModuleID = "SpromoSpecialPolicy";   //模块代码
        /// <summary>
        /// Written into every saved header row. It also limits the find dialog and supplies the
        /// type caption when a new bill is added.
        /// </summary>
        private const string SPromoTypeID = "19"; //促销类型
        private WsDorvitecGeneric.Customer[] _Customers;
        private LookupGridTools _FindTools;
        private DataSet _DsMain;

        /// <summary>
        /// Current bill number. Display, Add, Save and Copy set it; delete, post and cancel act on
        /// it, and SetBillData stamps it on every option row.
        /// </summary>
        private string _BillID = "";
        private WebServiceDorvitecGeneric wsDorvitecGeneric = new WebServiceDorvitecGeneric();     //WebServices组件
        /// <summary>
        /// Loaded from the header's Posted column by DisplayData and pushed to the toolbar, which
        /// uses it to choose the buttons it shows.
        /// </summary>
        private bool _IsPosted = false;  //是否审核
        private bool _IsCancel = false;  //是否取消
        private DataSet _MasterData = new DataSet();
        /// <summary>
        /// Whether the user may act on the current bill's stores. DisplayData asks the server on
        /// every load, and Add sets it to true. Delete, post, cancel and opening the promotion
        /// method tab all check it.
        /// </summary>
        private bool HaveCustomerRight = true;
        /// <summary>
        /// Bill number given to the second constructor. When it is not empty, Load opens that bill
        /// straight away.
        /// </summary>
        private string _handleBill = "";
        /// <summary>
        /// Vertical cursor position, in the tab control's coordinates, at the moment the left
        /// button went down; it is the reference point for the drag resize.
        /// </summary>
        private int y;  //鼠标位置
        /// <summary>
        /// True from a left press on the tab control until its release. MouseMove resizes only
        /// while this is set.
        /// </summary>
        private bool IsRestSize = false;   //是否调整大小
        public FormPromotions19(FormConsoleBase parentForm)
        {
            // The order matters. MainConsole must be set before LoadThisWorkToFrame reads its
            // settings, and SetControlStatus touches _FindTools, which LoadThisWorkToFrame
            // creates. The form therefore starts in view mode.
            InitializeComponent();
            MainConsole = parentForm;
            LoadThisWorkToFrame();
            this.SetControlStatus(false);
        }

        public FormPromotions19(FormConsoleBase parentForm, string handleBill)
        {
            // Stored before InitializeComponent so the value is already present when the Load
            // handler runs.
            _handleBill = handleBill;
            InitializeComponent();
            MainConsole = parentForm;
            LoadThisWorkToFrame();
            this.SetControlStatus(false);
        }


        /// <summary>
        /// 加载本次工作
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            DevExpress.Utils.WaitDialogForm wiatfrm = null;
            try
            {
                this.Language = MainConsole.globalDorvitec.LanguageID; // 设置本页面的语言
                // Removes any toolbars left from an earlier work before this form installs its
                // own.
                base.ClearWorkTools();			// 清空全部工具条

                //左侧检索工具
                _FindTools = new LookupGridTools(this, ModuleID);
                _FindTools.WorkType = ShopWorkType.SpromoEx;
                this[ToolsPosition.Left] = _FindTools;
                // This event is used as the trigger for the search dialog, not to show the focused
                // bill.
                _FindTools.FocusedRowChanged += new EventHandler<ObjectEventArgs>(LookupGridTools_FocusedRowChanged);

                //上侧操作按钮
                this[ToolsPosition.Top] = new ShopButtonTools(this, ModuleID);
                ShopButtonTools shopButtonTool = (ShopButtonTools)this[ToolsPosition.Top];
                shopButtonTool.ShowExportButton = false;
                shopButtonTool.ShowImportButton = false;
                shopButtonTool.ShowPrintButton = false;
                shopButtonTool.ShowBarcodeButton = false;
                // The cancel button appears only for users who hold the "SpromoExUndoAction"
                // right.
                shopButtonTool.ShowCancelButton = GlobalDorvitec.GlobalDorvitecObject.RightListObject.IsHaveModuleRight("SpromoExUndoAction");
                shopButtonTool.ShowCopyButton = true;
                // Called last, after both toolbars are placed and configured.
                base.LoadWorkTools();				// 最后启动工作条

            }
            catch (Exception err)
            {
                // Setup errors are reported in a message box rather than thrown, so construction
                // continues.
                Dorvitec.Common.ExceptionManager.ShowMessage(err.Message, this.Text, err.ToString());
            }

            finally
            {
                if (wiatfrm != null)
                    wiatfrm.Close();
                wiatfrm = null;
            }
        }

        /// <summary>
        /// 查找框
        /// </summary>
        private void LookupGridTools_FocusedRowChanged(object sender, ObjectEventArgs e)
        {
            // Opens the find dialog filtered to this promotion type. Only OK runs the server
            // search and refills the lookup list; any other result leaves the list as it was.
            FindPromo find = new FindPromo(MainConsole.globalDorvitec);
            find.Type = SPromoTypeID;
            if (find.ShowDialog() == DialogResult.OK)
            {
                DataTable dt = Torvoza.Fgs.Agent.SPromoEx.Find(find.FilterTable);
                DataTable findDt = _FindTools.DataSource;
                // The lookup's own table is emptied and refilled rather than replaced, so its
                // column set stays as the lookup defined it.
                findDt.Rows.Clear();
                foreach (DataRow dr in dt.Rows)
                {
                    DataRow newDr = findDt.NewRow();
                    // Server columns are mapped to the lookup's names: SPromoID becomes Bill.
                    // Dates are cut to the form yyyy-MM-dd.
                    newDr["Bill"] = dr["SPromoID"];
                    newDr["Posted"] = dr["Posted"];
                    newDr["Date"] = Convert.ToDateTime(dr["SPromo_Date"]).ToString("yyyy-MM-dd");
                    newDr["Remark"] = dr["Remark"];
                    newDr["Description"] = dr["Description"];
                    newDr["SPromoTypeName"] = dr["SPromoTypeName"];
                    newDr["Cancel"] = dr["Cancel"];
                    newDr["TakeEffectDate"] = Convert.ToDateTime(dr["TakeEffectDate"]).ToString("yyyy-MM-dd");
                    newDr["LapseDate"] = Convert.ToDateTime(dr["LapseDate"]).ToString("yyyy-MM-dd");
                    findDt.Rows.Add(newDr);
                }
                // Assigning the table again makes the lookup show the new rows.
                _FindTools.DataSource = findDt;
            }
        }

        /// <summary>
        /// 加载表格
        /// </summary>
        private void FormPromotions8_Load(object sender, EventArgs e)
        {
            // Loading with an empty ID gives _DsMain its tables and gives the grid its columns.
            // GridSetting needs those columns, so it must come after this call. ClearUI then
            // resets the controls to the defaults for a new bill.
            this.DisplayData("");
            GridSetting();
            this.ClearUI();
            this.SetControlStatus(false);
            if (_handleBill != "")
            {
                // Set for a bill passed in at construction. The toolbar then receives that bill's
                // posted flag and switches to its normal state.
                _BillID = _handleBill;
                this.DisplayData(_handleBill);
                ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
                ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
            }
        }

        /// <summary>
        /// 清空显示控件
        /// </summary>
        private void ClearUI()
        {
            // Resets every input to the defaults of a new bill and paints both status tags blue.
            // Add and Delete use it, as does DisplayData when no header row exists.
            promoMainInfo1.Reset();
            promoCustomerCondition1.Reset();
            promoGoodsCondition1.Reset();
            showDataControl1.Reset();
            if (_DsMain != null)
            {
                // Rows are cleared in place rather than tables replaced, so dgPromo and dgRepeat
                // stay bound to the same DataTable objects. Before the first DisplayData, _DsMain
                // is null and this step is skipped.
                _DsMain.Tables["SPromoExSpType19"].Rows.Clear();
                _DsMain.Tables["SPromoExOverlap"].Rows.Clear();
            }
            _IsPosted = false;
            _IsCancel = false;
            // "On the day" is the default birthday rule; SetBillData stores it as "day".
            rbBirthday.Checked = true;
            txtBirthRangeDay.Text = "";
            txtBuyCount.Text = "";
            txtBuyTimes.Text = "";
            chkNotOverlayCalculate.Checked = false;
            chkOverlayAll.Checked = false;
            chkSuperposeDiscountTicket.Checked = false;
            rdoGroupType1.Checked = true;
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
        private void SetControlStatus(bool enabled)
        {
            // When enabled is true the form is in edit mode. The child condition controls get the
            // same flag through their own SetControlStatus.
            promoMainInfo1.Enabled = enabled;
            promoCustomerCondition1.SetControlStatus(enabled);
            promoGoodsCondition1.SetControlStatus(enabled);
            // gvPromo_KeyDown checks this same flag before it adds or deletes rows.
            gvPromo.OptionsBehavior.Editable = enabled;
            rbBirthday.Enabled = enabled;
            rbBirthMonth.Enabled = enabled;
            rbBirthRangeDay.Enabled = enabled;
            txtBirthRangeDay.Enabled = enabled;
            txtBuyCount.Enabled = enabled;
            txtBuyTimes.Enabled = enabled;
            chkNotOverlayCalculate.Enabled = enabled;

            rdoGroupType2.Enabled = enabled;
            rdoGroupType1.Enabled = enabled;

            chkOverlayAll.Enabled = enabled;
            chkSuperposeDiscountTicket.Enabled = enabled;
            // The overlap button follows the bill state, not the argument. It is enabled only in
            // Refresh state, which the Modify button sets, so it stays disabled while viewing and
            // on a new bill.
            if (_BillState == WsDorvitecModule.ObjectState.Refresh)
            {
                btnRepeat.Enabled = true;
            }
            else
            {
                btnRepeat.Enabled = false;
            }

            // The find list is the reverse of the edit controls: it is locked while editing and
            // usable while viewing.
            _FindTools.Enabled = !enabled;
        }


        /// <summary>
        /// 【保存】
        /// </summary>
        /// <returns></returns>
        private bool ButtionSaveMethod()
        {
            //如果检查信息错误，退出
            if (!CheckSaveData())
            {
                // Returns false, with a message already shown, at the first failed check. _DsMain
                // is then left untouched.
                return false;
            }
            //填写单据数据
            SetBillData(_DsMain);
            // Copied because a DataTable that already belongs to _DsMain cannot be added to a
            // second DataSet; the rights check needs its own.
            DataTable dt = _DsMain.Tables["SPromoExCustomer"].Copy();
            DataSet dts = new DataSet();
            dts.Tables.Add(dt);
            if (!Torvoza.Fgs.Agent.SPromoEx.CheckCustomerRight(this.MainConsole.globalDorvitec.UserID, dts))
            {
                Dorvitec.Common.Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
                return false;
            }

            //保存单据
            bool bIsModify = false;
            // Only Refresh state, reached through Modify, saves as a change to an existing bill.
            // Add state saves a new bill.
            if (_BillState == WsDorvitecModule.ObjectState.Refresh)
            {
                bIsModify = true;
            }
            // The server returns the bill number it stored, which becomes the current bill.
            _BillID = Torvoza.Fgs.Agent.SPromoEx.Save(_DsMain, bIsModify, promoMainInfo1.SPromoID, this.MainConsole.globalDorvitec.UserID);
            promoMainInfo1.SPromoID = _BillID;
            // Reloads from the server, so flags, rights and grids show the stored version rather
            // than the edited controls.
            DisplayData(_BillID);
            return true;
        }

        /// <summary>
        /// 检查输入数据是否符合要求
        /// </summary>
        /// <returns></returns>
        private bool CheckSaveData()
        {
            // SpDateType 2 requires at least one year row, one month row and one day row.
            if (promoMainInfo1.SpDateType == 2)
            {
                if (!promoMainInfo1.YearDataSource.IsHasRow())
                {
                    Dorvitec.Common.Utility.ShowMessage("请选择促销年份", "数据检查");
                    return false;
                }
                if (!promoMainInfo1.MonthDataSource.IsHasRow())
                {
                    Dorvitec.Common.Utility.ShowMessage("请选择促销月份", "数据检查");
                    return false;
                }
                if (!promoMainInfo1.DayDataSource.IsHasRow())
                {
                    Dorvitec.Common.Utility.ShowMessage("请选择促销日期", "数据检查");
                    return false;
                }
            }

            // Equal dates pass; only an expiry date earlier than the start date is refused.
            if (promoMainInfo1.TakeEffectDate > promoMainInfo1.LapseDate)
            {
                Dorvitec.Common.Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }

            // The allowed range is greater than 0 and at most 1. For example, 0.85 and 1 pass,
            // while 0 and 1.2 fail.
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
            
            if (!checkCustomer())
            {
                // Outside agent mode, a bill with no stores may still be saved as "all stores" if
                // the user answers Yes. In agent mode it is always refused. Both refusals switch
                // to tab 0, where the stores are chosen.
                if (!Dorvitec.Generic.GlobalDorvitec.IsAgentMode)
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

            // Missing goods conditions only prompt. Answering No switches to tab 1, where the
            // goods conditions are set.
            if (!checkGoodsCondition())
            {
                    if (Dorvitec.Common.Utility.ShowMessage("没有选择促销货品条件，是否按所有货品进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        tabControlDorvitec1.SelectedTabPageIndex = 1;
                        return false;
                    }
            }

            if (rbBirthRangeDay.Checked)
            {
                // The text box mask accepts digits only, so emptiness is the one case left to
                // check; "0" passes.
                if (txtBirthRangeDay.Text == "")
                {
                    Dorvitec.Common.Utility.ShowMessage("请输入生日前后天数", "");
                    return false;
                }
            }

            if (!checkPromoMathod())
            {
                Dorvitec.Common.Utility.ShowMessage("促销方式设置不完整", "数据检查");
                return false;
            }
            return true;
        }

        /// <summary>
        /// False when the grid table has no rows. Otherwise every row not marked deleted must have
        /// all six columns filled.
        /// </summary>
        private bool checkPromoMathod()
        {
            // The cast relies on DisplayData having bound the SPromoExSpType19 table.
            DataTable promoMothod = (DataTable)dgPromo.DataSource;
            if (!promoMothod.IsHasRow())
            {
                return false;
            }
            foreach (DataRow dr in promoMothod.Rows)
            {
                // Deleted rows are skipped because reading fields from a deleted DataRow throws.
                if (dr.RowState == DataRowState.Deleted)
                    continue;
                if (dr["VipGrade"].ConvertToString() == "" || dr["DiscountUpLimit"].ConvertToString() == "" || dr["DiscountDownLimit"].ConvertToString() == "" || dr["Discount"].ConvertToString() == "" || dr["DiscountAmount"].ConvertToString() == "" || dr["Integral"].ConvertToString() == "")
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when SPromoExCustomer has a row; that table is the one bound to
        /// promoCustomerCondition1.
        /// </summary>
        private bool checkCustomer()
        {
            DataTable dtCusCon = _DsMain.Tables["SPromoExCustomer"];
            if (!dtCusCon.IsHasRow())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same test for SPromoExGoodsCondition, the table bound to promoGoodsCondition1.
        /// </summary>
        private bool checkGoodsCondition()
        {
            DataTable dtGoodsCon = _DsMain.Tables["SPromoExGoodsCondition"];
            if (!dtGoodsCon.IsHasRow())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 填写单据数据
        /// </summary>
        private void SetBillData(DataSet ds)
        {
            //单据主信息
            ds.Tables["SPromoEx"].Rows.Clear();
            // The header table is rebuilt as exactly one row taken from promoMainInfo1.
            DataRow drMain = ds.Tables["SPromoEx"].NewRow();
            ds.Tables["SPromoEx"].Rows.Add(drMain);

            drMain["SPromoID"] = promoMainInfo1.SPromoID;
            drMain["Description"] = promoMainInfo1.Description;
            drMain["Manual_ID"] = promoMainInfo1.Manual_ID;
            drMain["Remark"] = promoMainInfo1.Remark;
            drMain["SPromo_Date"] = promoMainInfo1.SPromo_Date;
            drMain["TakeEffectDate"] = promoMainInfo1.TakeEffectDate;
            drMain["LapseDate"] = promoMainInfo1.LapseDate;
            drMain["SPromoTypeID"] = SPromoTypeID;
            drMain["BalanceDiscount"] = promoMainInfo1.BalanceDiscount;
            // The channel comes from the global setting, not from the loaded bill.
            drMain["ChannelID"] = GlobalDorvitec.ChannelID;
            drMain["Priority"] = promoMainInfo1.Priority;
            drMain["Exclusive"] = promoMainInfo1.Exclusive;

            DataRow dr;

            //增加生日类型
            ds.Tables["SPromoExProp"].Rows.Clear();
            // The option table is cleared and rebuilt as name/value rows, one per option. Each row
            // is added to the table before its fields are filled.
            dr = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(dr);
            dr["SPromoID"] = _BillID;
            dr["Name"] = "BirthdayType";
            string dayType = "";
            // Stores "day", "month" or the day count itself; for example, a range of 3 days stores
            // "3". DisplayData reads any value other than "day" or "month" as a count.
            if (rbBirthday.Checked)
                dayType = "day";
            else if (rbBirthMonth.Checked)
                dayType = "month";
            else if (rbBirthRangeDay.Checked)
                dayType = txtBirthRangeDay.Text;
            dr["Value"] = dayType;
            //增加购买次数
            dr = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(dr);
            dr["SPromoID"] = _BillID;
            dr["Name"] = "BuyTimes";
            dr["Value"] = txtBuyTimes.Text;
            //增加购买数量
            dr = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(dr);
            dr["SPromoID"] = _BillID;
            dr["Name"] = "BuyCount";
            dr["Value"] = txtBuyCount.Text;

            //增加促销选项
            int[] values = new int[] { promoMainInfo1.SpDateType, promoGoodsCondition1.GroupType, Convert.ToInt32(chkNotOverlayCalculate.Checked), Convert.ToInt32(chkOverlayAll.Checked), Convert.ToInt32(chkSuperposeDiscountTicket.Checked), (rdoGroupType1.Checked ? 0 : 1) };
            // Matched to values by index, so both arrays must keep the same length and order.
            string[] Names = new string[] { "SpDateType", "GoodsConditionGroupType", "NotOverlayCalculate", "OverlayAll", "SuperposeDiscountTicket", "DiscountPrice" };
            for (int i = 0; i < values.Length; i++)
            {
                dr = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(dr);
                dr["SPromoID"] = _BillID;
                dr["Name"] = Names[i];
                dr["Value"] = values[i];
            }
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        private void DisplayData(string id)
        {
            //显示表头表体数据
            this._DsMain = Torvoza.Fgs.Agent.SPromoEx.SelectByID(id);
            // Switching to tab 0 fires SelectedPageChanging, whose rights check applies only to
            // tabPromo, so this switch is never blocked.
            if (tabControlDorvitec1.SelectedTabPageIndex != 0)
            {
                tabControlDorvitec1.SelectedTabPageIndex = 0;
            }

            // Rights are refreshed before the header row is read, so the tab check and the toolbar
            // actions use the new bill's value.
            HaveCustomerRight = Torvoza.Fgs.Agent.SPromoEx.CheckCustomerRight(this.MainConsole.globalDorvitec.UserID, id);
            if (_DsMain.Tables[0].Rows.Count > 0)
            {
                DataRow drMain = _DsMain.Tables[0].Rows[0];
                string typeID = drMain["SPromoTypeID"].ConvertToString();
                promoMainInfo1.SPromoExTypeID = Dorvitec.Common.Utility.GetSPromoExTypeByID(typeID);
                promoMainInfo1.SPromoID = drMain["SPromoID"].ConvertToString();
                promoMainInfo1.Description = drMain["Description"].ConvertToString();
                promoMainInfo1.Manual_ID = drMain["Manual_ID"].ConvertToString();
                promoMainInfo1.Remark = drMain["Remark"].ConvertToString();
                promoMainInfo1.SPromo_Date = Convert.ToDateTime(drMain["SPromo_Date"]);
                promoMainInfo1.TakeEffectDate = Convert.ToDateTime(drMain["TakeEffectDate"]);
                promoMainInfo1.LapseDate = Convert.ToDateTime(drMain["LapseDate"]);
                promoMainInfo1.BalanceDiscount = drMain["BalanceDiscount"].ConvertToDecimal();
                promoMainInfo1.Exclusive = drMain["Exclusive"].ConvertToBoolean();
                promoMainInfo1.Priority = drMain["Priority"].ConvertToString();
                _IsPosted = drMain["Posted"].ConvertToBoolean();
                _IsCancel = drMain["Cancel"].ConvertToBoolean();
                Utility.ShowOperator(showDataControl1, drMain);
            }
            else
            {
                // With no header row, for example after a delete or for a new number not yet
                // saved, every control is reset.
                ClearUI();
            }
            promoMainInfo1.SPromoExTypeID = this.MainConsole.Text;
            promoMainInfo1.YearDataSource = _DsMain.Tables["SPromoExYear"];
            promoMainInfo1.MonthDataSource = _DsMain.Tables["SPromoExMonth"];
            promoMainInfo1.DayDataSource = _DsMain.Tables["SPromoExDay"];
            promoMainInfo1.WeekDataSource = _DsMain.Tables["SPromoExWeek"];
            promoMainInfo1.TimeDataSource = _DsMain.Tables["SPromoExTime"];

            // Reads back the options SetBillData wrote, by the same names.
            promoMainInfo1.SpDateType = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SpDateType").ConvertToInt();
            string dayType = Utility.GetPromoOptionEx(_DsMain.Tables["SPromoExProp"], "BirthdayType");
            // Only the exact strings "day" and "month" pick those rules; anything else selects the
            // range and shows the value as the day count.
            if (dayType == "day")
            {
                rbBirthday.Checked = true;
                txtBirthRangeDay.Text = "";
            }
            else if (dayType == "month")
            {
                rbBirthMonth.Checked = true;
                txtBirthRangeDay.Text = "";
            }
            else
            {
                rbBirthRangeDay.Checked = true;
                txtBirthRangeDay.Text = dayType;
            }
            //显示购买次数
            txtBuyCount.Text = Utility.GetPromoOptionEx(_DsMain.Tables["SPromoExProp"], "BuyCount");
            txtBuyTimes.Text = Utility.GetPromoOptionEx(_DsMain.Tables["SPromoExProp"], "BuyTimes");


            chkNotOverlayCalculate.Checked = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "NotOverlayCalculate").ConvertToBoolean();
            chkOverlayAll.Checked = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OverlayAll").ConvertToBoolean();
            chkSuperposeDiscountTicket.Checked = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SuperposeDiscountTicket").ConvertToBoolean();
            // Only "1" selects the tag price. Setting either radio fires its CheckedChanged
            // handler, which captions the grid again.
            if (Utility.GetPromoOptionEx(_DsMain.Tables["SPromoExProp"], "DiscountPrice") == "1")
            {
                rdoGroupType2.Checked = true;
            }
            else
            {
                rdoGroupType1.Checked = true;
            }

            // The condition controls receive the DataSet's own tables, so their edits land
            // directly in _DsMain for the save.
            promoCustomerCondition1.DataSource = _DsMain.Tables["SPromoExCustomer"];
            promoGoodsCondition1.DataSource = _DsMain.Tables["SPromoExGoodsCondition"];
            promoGoodsCondition1.GroupType = Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsConditionGroupType").ConvertToInt();

            // Bound to the DataSet's own table, so grid edits go straight into _DsMain and
            // checkPromoMathod sees them.
            dgPromo.DataSource = _DsMain.Tables["SPromoExSpType19"];
            
            //在控件上显示是否审核
            if (_IsPosted)
            {
                txtIsPostedTag.Text = "审核";
                txtIsPostedTag.ForeColor = System.Drawing.Color.Red;
                txtIsPostedTag.Properties.Appearance.BorderColor = System.Drawing.Color.Red;
            }
            else
            {
                txtIsPostedTag.Text = "未审核";
                txtIsPostedTag.ForeColor = System.Drawing.Color.Blue;
                txtIsPostedTag.Properties.Appearance.BorderColor = System.Drawing.Color.Blue;
            }
            //在控件上显示是否取消
            if (_IsCancel)
            {
                txtIsCancelTag.Text = "取消";
                txtIsCancelTag.ForeColor = System.Drawing.Color.Red;
                txtIsCancelTag.Properties.Appearance.BorderColor = System.Drawing.Color.Red;
            }
            else
            {
                txtIsCancelTag.Text = "未取消";
                txtIsCancelTag.ForeColor = System.Drawing.Color.Blue;
                txtIsCancelTag.Properties.Appearance.BorderColor = System.Drawing.Color.Blue;
            }
            // The overlap list shows the table that btnRepeat_Click passes to its dialog.
            dgRepeat.DataSource = _DsMain.Tables["SPromoExOverlap"];
        }

        /// <summary>
        /// 设置到表格控件显示的格式
        /// </summary>
        private void GridSetting()
        {
            // Captions are set only once a table is bound. The two limit columns are labelled for
            // the real selling price or the tag price according to rdoGroupType1.
            if (dgPromo.DataSource != null)
            {
                gvPromo.Columns["SPromoID"].Visible = false;
                gvPromo.Columns["VipGrade"].Caption = "会员等级";
                if (rdoGroupType1.Checked)
       	        {
       		            gvPromo.Columns["DiscountUpLimit"].Caption = "实卖折扣上限";
                        gvPromo.Columns["DiscountDownLimit"].Caption = "实卖折扣下限";
       	        
       	        }
                else
                {
                    gvPromo.Columns["DiscountUpLimit"].Caption = "吊牌折扣上限";
                    gvPromo.Columns["DiscountDownLimit"].Caption = "吊牌折扣下限";
                }
                gvPromo.Columns["Discount"].Caption = "会员折上折";
                gvPromo.Columns["DiscountAmount"].Caption = "生意额";
                gvPromo.Columns["Integral"].Caption = "积分";
            }
            // Sorting is turned off, so rows stay in table order.
            gvPromo.OptionsCustomization.AllowSort = false;
            #region 新设置
            RepositoryItemLookUpEdit lookUpEditVipGrade = new RepositoryItemLookUpEdit();
            lookUpEditVipGrade.ShowFooter = false;
            lookUpEditVipGrade.ShowHeader = false;
            // Runs on every call, including each radio change, so a fresh grade list and a new
            // editor are built each time.
            DataTable dt = VipGrade.SelectAll();
            // Builds the dropdown text from an expression column. For example, grade "V1" named
            // "Gold" shows "V1 : Gold", and a missing name shows "V1 : ".
            dt.Columns.Add("DisplayCol", typeof(string), "VipGrade+' : '+ISNULL(VipGradeName,'')");
            // Walks backwards so RemoveAt does not shift the columns not yet visited. Only
            // VipGrade, VipGradeName and DisplayCol remain.
            for (int i = dt.Columns.Count - 1; i >= 0; i--)
            {
                if (dt.Columns[i].ColumnName != "VipGrade" && dt.Columns[i].ColumnName != "VipGradeName" && dt.Columns[i].ColumnName != "DisplayCol")
                {
                    dt.Columns.RemoveAt(i);
                }
            }
            lookUpEditVipGrade.DataSource = dt;
            lookUpEditVipGrade.DisplayMember = "DisplayCol";
            lookUpEditVipGrade.ValueMember = "VipGrade";
            lookUpEditVipGrade.NullText = "";
            // PopulateColumns makes one lookup column per table column. Hiding two leaves only the
            // combined text in the dropdown, while the VipGrade code is what the row stores.
            lookUpEditVipGrade.PopulateColumns();
            lookUpEditVipGrade.Columns["VipGrade"].Visible = false;
            lookUpEditVipGrade.Columns["VipGradeName"].Visible = false;
            // The editor hides its text box, so a grade is picked from the list and cannot be
            // typed.
            lookUpEditVipGrade.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // Reached without a check, so the grid must already have a VipGrade column; Load runs
            // DisplayData before this for that reason.
            gvPromo.Columns["VipGrade"].ColumnEdit = lookUpEditVipGrade;

            #endregion
            #region 叠加的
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
            #endregion

        }

        /// <summary>
        /// 【删除】
        /// </summary>
        private void ButtonDeleteMethod()
        {
            // Deletes the current bill on the server. The caller then resets the controls.
            Torvoza.Fgs.Agent.SPromoEx.DeleteByID(_BillID, this.MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("删除成功", "提示信息");
        }


        /// <summary>
        /// 【过账】
        /// </summary>
        private void ButtonPostMethod()
        {
            // Posts the bill on the server. ButtonsClick reloads it afterwards to pick up the new
            // flag.
            Torvoza.Fgs.Agent.SPromoEx.Post(_BillID, this.MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("审核成功", "提示信息");

        }
        /// <summary>
        /// 【复制】
        /// </summary>
        private void ButtonCopyMethod()
        {
            // Copying needs a bill to be shown. A header whose Operator is set to another user is
            // refused, while an empty Operator is allowed.
            if (_BillID == string.Empty)
            {
                Dorvitec.Common.Utility.ShowMessage("请选择需要复制的单据!", "提示");
                return;
            }
            else
            {
                if (_DsMain != null && _DsMain.Tables[0].Rows.Count > 0 && _DsMain.Tables[0].Rows[0]["Operator"].ConvertToString() != this.MainConsole.globalDorvitec.UserID && _DsMain.Tables[0].Rows[0]["Operator"].ConvertToString() != "")
                {
                    Dorvitec.Common.Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
                    return;
                }
            }
            if (XtraMessageBox.Show("确认复制当前单据吗?", "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Saves _DsMain as a new bill. SetBillData is not called first, so the header and
                // option rows are those from the last load.
                string id = Torvoza.Fgs.Agent.SPromoEx.Save(_DsMain, false, promoMainInfo1.SPromoID, this.MainConsole.globalDorvitec.UserID);
                if (XtraMessageBox.Show(string.Format("生成单据[{0}],是否定位该单？", id), "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    _BillID = id;
                    this.DisplayData(id);
                    ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
                }
            }
        }

        /// <summary>
        /// 【取消】
        /// </summary>
        private void ButtonCancelMethod()
        {
            // The operation log entry is written only after the server call returns.
            Torvoza.Fgs.Agent.SPromoEx.Cancel(_BillID, this.MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("取消成功", "提示信息");
            Torvoza.Eip.BusinessCommon.RecordOperateLogData(0, "RentaNor.dll", "会员特殊政策", "取消", _BillID, "");

        }

        /// <summary>
        /// The value returned tells the toolbar whether the action went ahead: false after a
        /// refused confirmation or a failed save. The base handler runs before this switch.
        /// </summary>
        public override bool ButtonsClick(ButtonDorvitec button, EventArgs e)
        {
            bool result = true;
            base.ButtonsClick(button, e);

            switch (button.ButtonName)
            {
                case "Display":
                    // Viewing a bill: ObjectDorvitec carries the chosen bill number, and the form
                    // stays read-only.
                    _BillState = WsDorvitecModule.ObjectState.Modify;
                    _BillID = (string)((ObjectEventArgs)e).ObjectDorvitec;
                    this.DisplayData(_BillID);
                    ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.Top]).IsCancel = _IsCancel;
                    ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
                    SetControlStatus(false);
                    break;
                case "Add":
                    // Editing is turned on before the reset. A new number is drawn with prefix "S"
                    // and shown in the header. One blank method row is added and committed so the
                    // grid starts with a row to fill.
                    _BillState = WsDorvitecModule.ObjectState.Add;
                    ((ShopButtonTools)this[ToolsPosition.Top]).IsReset = false;
                    SetControlStatus(true);
                    ClearUI();
                    _BillID = Torvoza.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "");
                    promoMainInfo1.SPromoID = _BillID;
                    promoMainInfo1.SPromoExTypeID = Dorvitec.Common.Utility.GetSPromoExTypeByID(SPromoTypeID);
                    //数据源行集合加入新行
                    gvPromo.AddNewRow();
                    gvPromo.UpdateCurrentRow();
                    HaveCustomerRight = true;
                    break;
                case "Modify":
                    // Refresh marks an existing bill under edit. Save then sends bIsModify true,
                    // and the overlap button becomes usable.
                    _BillState = WsDorvitecModule.ObjectState.Refresh;
                    SetControlStatus(true);
                    ((ShopButtonTools)this[ToolsPosition.Top]).IsReset = false;
                    break;

                case "Delete":
                    // The default button is No. The rights check comes only after the user
                    // confirms. The bill number is handed back through the event arguments before
                    // the delete.
                    if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                            break;
                        }
                        ((ShopButtonTools)this[ToolsPosition.Top]).IsReset = true;
                        ((BillOperateEventArgs)e).BillID = this._BillID;
                        ButtonDeleteMethod();
                        ClearUI();
                    }
                    else
                    {
                        result = false;
                    }
                    break;

                case "Post":
                    // On success the tag turns red at once, and the reload then brings the
                    // server's posted flag for the toolbar.
                    if (XtraMessageBox.Show("请确认是否审核", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (HaveCustomerRight)
                        {
                            ButtonPostMethod();
                            txtIsPostedTag.Text = "审核";
                            txtIsPostedTag.ForeColor = System.Drawing.Color.Red;
                            txtIsPostedTag.Properties.Appearance.BorderColor = System.Drawing.Color.Red;
                            DisplayData(_BillID);
                            ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
                            ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
                        }
                        else
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                        }
                    }
                    else
                    {
                        result = false;
                    }
                    break;
                case "Save":
                    // A failed save keeps the form in edit mode, because state and controls change
                    // only when result is true.
                    result = ButtionSaveMethod();
                    if (result)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        _BillState = WsDorvitecModule.ObjectState.Modify;
                        SetControlStatus(false);
                        ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
                    }
                    break;
                case "Reset":
                    // Throws away unsaved edits by reloading the header's bill number. For a new
                    // bill never saved, the reload finds no header and clears the form.
                    if (XtraMessageBox.Show("请确认是否撤消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        _BillState = WsDorvitecModule.ObjectState.Modify;
                        ((ShopButtonTools)this[ToolsPosition.Top]).IsReset = true;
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
                    // After a cancel with the right permission, the bill is reloaded so the
                    // toolbar receives the server's cancel and posted flags.
                    if (XtraMessageBox.Show("请确认是否取消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (HaveCustomerRight)
                        {
                            ButtonCancelMethod();
                            DisplayData(_BillID);//设置确认是否取消标志并显示
                            ((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
                            ((ShopButtonTools)this[ToolsPosition.Top]).IsCancel = _IsCancel;
                            ((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
                            txtIsCancelTag.Text = "取消";
                            txtIsCancelTag.ForeColor = System.Drawing.Color.Red;
                            txtIsCancelTag.Properties.Appearance.BorderColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                        }
                    }
                    break;
                case "Close":
                    // Closes the whole hosting console, not only this work area.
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

        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            // Leaves console key presses unhandled, so they pass on to the focused control.
            e.Handled = false;
        }

        /// <summary>
        /// 键盘监听，添加空白行
        /// </summary>
        private void gvPromo_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Down on the last row, or in an empty grid, adds a row, but only in edit
            // mode. For example, with 3 rows and focus on handle 2, which equals RowCount-1, a
            // fourth row is added.
            if (e.KeyCode == Keys.Down)
            {
                if (gvPromo.OptionsBehavior.Editable == true && (gvPromo.FocusedRowHandle == gvPromo.RowCount - 1 || gvPromo.RowCount == 0))
                {
                    // Commits the open cell edit before the new row takes focus, so the value is
                    // not lost.
                    gvPromo.PostEditor();  //增加新行的时候有操作上个单元格，页面失去焦点
                    gvPromo.AddNewRow();
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete does nothing on an empty grid or in view mode. Otherwise the focused row
                // is deleted after a confirmation whose default is No.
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

        private void gvPromo_InitNewRow(object sender, InitNewRowEventArgs e)
        {
        }
        private void gvPromo_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (!e.Valid)
            {

            }
        }

        /// <summary>
        /// 加载店铺数据
        /// </summary>
        private DataTable SetShopData()
        {
            WsDorvitecGeneric.RetailPayment[] _RetailPayments = this.wsDorvitecGeneric.GetRetailPaymentList();
            DataTable dtRetailPayment = new DataTable();
            DataColumn dc = new DataColumn("PaymentId");
            dtRetailPayment.Columns.Add(dc);
            dc = new DataColumn("PaymentName");
            dtRetailPayment.Columns.Add(dc);
            foreach (WsDorvitecGeneric.RetailPayment rp in _RetailPayments)
            {
                DataRow dr = dtRetailPayment.NewRow();
                dtRetailPayment.Rows.Add(dr);
                dr["PaymentId"] = rp.PaymentId;
                dr["PaymentName"] = rp.PaymentName;
            }
            return dtRetailPayment;
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rbBirthRangeDay_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only while the radio is enabled, that is in edit mode; the day count box then
            // follows the range option's checked state.
            if (rbBirthRangeDay.Enabled)
            {
                if (rbBirthRangeDay.Checked)
                {
                    txtBirthRangeDay.Enabled = true;
                }
                else
                {
                    txtBirthRangeDay.Enabled = false;
                }
            }
        }

        private void btnRepeat_Click(object sender, EventArgs e)
        {
            // Opens the overlap dialog with the bill number and the same table object that
            // dgRepeat shows.
            FormGetOverlap fgo = new FormGetOverlap(promoMainInfo1.SPromoID, _DsMain.Tables["SPromoExOverlap"]);
            fgo.ShowDialog();
        }

        private void dgRepeat_Click(object sender, EventArgs e)
        {

        }
        private void tabControlDorvitec1_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            // Blocks opening the promotion method tab without store rights; e.Cancel keeps the
            // current page.
            if (e.Page.Equals(tabPromo))
            {
                if (!HaveCustomerRight)
                {
                    Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许查看!", "提示");
                    e.Cancel = true;
                }
            }
        }

        private void rdoGroupType2_CheckedChanged(object sender, EventArgs e)
        {
            // Captions the limit columns again for the tag price choice.
            GridSetting(); 	
        }

        private void rdoGroupType1_CheckedChanged(object sender, EventArgs e)
        {
            // Captions the limit columns again for the real selling price choice.
            GridSetting();
        }

        private void tabControlDorvitec1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a resize drag.
            if (e.Button == MouseButtons.Left)
            {
                IsRestSize = true;
                y = e.Y;//记录鼠标点下的位置
            }
        }

        private void tabControlDorvitec1_MouseMove(object sender, MouseEventArgs e)
        {
            // Drags the top edge of the tab control. Moving the cursor up by d pixels grows the
            // height by d and moves the top up by d, so the bottom stays put. For example, with y
            // = 10 and e.Y = 4, the height grows by 6 and the top moves up by 6.
            if (e.Button == MouseButtons.Left && IsRestSize == true)
            {
                // The new height must stay above 25 and the new top below 50 pixels from the
                // form's top is refused.
                if ((tabControlDorvitec1.Height + y - e.Y) > 25 && ((tabControlDorvitec1.Location.Y) + (e.Y - y)) > 50)
                {
                    tabControlDorvitec1.Height = tabControlDorvitec1.Height + y - e.Y;
                    tabControlDorvitec1.Location.Offset(0, (e.Y - y));
                    // The left edge is set to 0 on each step of the drag.
                    tabControlDorvitec1.Location = new Point(0, tabControlDorvitec1.Location.Y + e.Y - y);
                }
                // The anchor stays at the press point, because the control moves with the cursor
                // and the cursor stays at that point relative to the control.
            }
        }

        private void tabControlDorvitec1_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the left button ends the resize.
            if (e.Button == MouseButtons.Left)
            {
                IsRestSize = false;
            }
        }
    }
}
