/*
 * Edits one kind of sales promotion bill, type 6, inside a console frame. A left lookup list finds
 * bills, and a top button bar drives Display, Add, Modify, Save, Delete, Post, Cancel, Reset and
 * Copy through ButtonsClick. All data of the current bill lives in the DataSet _DsMain.
 * DisplayData reloads it from SPromoEx.SelectByID and pushes it into the controls, and SetBillData
 * copies the controls back into its header and property tables before SPromoEx.Save. The fields
 * _BillID, _BillState, _IsPosted, _IsCancel and HaveCustomerRight carry the bill's identity and
 * state between these steps, while SetControlStatus switches the whole form between read-only and
 * edit mode.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Regent.Common.RegentConsole;
using Regent.Windows;
using Torvoza.Fgs.Agent;
using static Torvoza.Eip.LanguageManager;
using Regent.Common;
using Regent.Generic;
using Regent.Generic.WsRegentModule;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace RentaNor
{
	/// <summary>
	/// Hosted as a work area of a FormConsoleBase; the designer region at the end builds the
	/// controls and wires their events to the handlers above it.
	/// </summary>
	public class FormPromotions6 : AreaWorkBase
	{
        #region Fields

		public static AreaWorkBase MyAreaWorkBase = null;
        /// <summary>
        /// Module key handed to both the left lookup tools and the top button bar when
        /// LoadThisWorkToFrame creates them.
        /// </summary>
        private const string ModuleID = "SpromoReduceAfterBuyForBill";
        /// <summary>
        /// Name of the table in _DsMain that holds the amount tiers; DisplayData binds it to
        /// dgPromo and ClearUI empties it.
        /// </summary>
        private const string SPromoExSpType = "SPromoExSpType6";
        /// <summary>
        /// Type code written into each saved header row and used by Add to look up the type shown
        /// in promoMainInfo1.
        /// </summary>
        private const string SPromoTypeID = "6";
        /// <summary>
        /// Id of the bill being shown or edited; stays empty until a bill is displayed, added or
        /// passed in as handleBill, and ButtonCopyMethod refuses to copy while it is empty.
        /// </summary>
        string _BillID = "";
        Regent.Generic.WsRegentGeneric.Customer[] _Customers;
        WebServiceRegentGeneric wsRegentGeneric = new WebServiceRegentGeneric();
        /// <summary>
        /// Posted flag of the loaded bill, refreshed by DisplayData and passed to the button bar
        /// after Display, Save, Post and Cancel.
        /// </summary>
        bool _IsPosted = false;
        bool _IsCancel = false;
        LookupGridTools _FindTools;
        /// <summary>
        /// Holds every table of the current bill as returned by SPromoEx.SelectByID; the
        /// sub-controls and grids are bound to its tables, so their edits land here, and each
        /// DisplayData call replaces the whole set.
        /// </summary>
        private DataSet _DsMain;
        private DataSet _MasterData = new DataSet();
        /// <summary>
        /// Set by DisplayData from the server for the loaded bill and forced true on Add; when
        /// false, Delete, Post and Cancel are refused and the promotion-method tab cannot be
        /// opened.
        /// </summary>
        bool HaveCustomerRight = true;
        /// <summary>
        /// Bill id to open when the form loads; an empty value means the form opens with no bill.
        /// </summary>
        string _handleBill = "";

        #endregion
        #region constructor

        /// <summary>
        /// Builds the controls, attaches the parent console and the tool panels, then starts in
        /// read-only mode.
        /// </summary>
        public FormPromotions6(FormConsoleBase parentForm)
        {
            InitializeComponent();

            // MainConsole must be set before LoadThisWorkToFrame, which reads the language from
            // it.
            this.MainConsole = parentForm;

            LoadThisWorkToFrame();

            // SetControlStatus enables or disables _FindTools, so it has to run after
            // LoadThisWorkToFrame has created that list.
            SetControlStatus(false);
        }

        /// <summary>
        /// Same steps as the other constructor, but remembers a bill id that FormPromotions6_Load
        /// displays once the form is shown.
        /// </summary>
        public FormPromotions6(FormConsoleBase parentForm, string handleBill)
        {
            _handleBill = handleBill;

            InitializeComponent();

            this.MainConsole = parentForm;

            LoadThisWorkToFrame();

            SetControlStatus(false);
        }

        /// <summary>
        /// Installs the left lookup list and the top button bar in the frame and registers them
        /// with LoadWorkTools; an exception is shown to the user in a message instead of being
        /// thrown to the caller.
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            DevExpress.Utils.WaitDialogForm Msg = null;
            try
            {
                this.Language = MainConsole.globalRegent.LanguageID;

                this.ClearWorkTools();

                _FindTools = new LookupGridTools(this, ModuleID);
                _FindTools.WorkType = ShopWorkType.SPromoEx;
                this[ToolsPosition.Left] = _FindTools;
                // Focusing a row in the lookup list opens the search dialog rather than displaying
                // that row.
                _FindTools.FocusedRowChanged += LookupGridTools_FocusedRowChanged;

                // The button bar hides export, import, print and barcode, shows copy, and shows
                // cancel only for users who hold the SpromoExUndoAction module right.
                this[ToolsPosition.Top] = new Regent.Pos.ShopButtonTools(this, ModuleID);
                (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).ShowExportButton = false;
                (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).ShowImportButton = false;
                (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).ShowPrintButton = false;
                (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).ShowBarcodeButton = false;
                (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).ShowCancelButton = GlobalRegent.GlobalRegentObject.RightListObject.IsHaveModuleRight("SpromoExUndoAction");
                (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).ShowCopyButton = true;

                this.LoadWorkTools();
            }
            catch (Exception ex)
            {
                ExceptionManager.ShowMessage(ex.Message, this.Text, ex.ToString());
            }
            finally
            {
                if (Msg != null)
                    Msg.Close();
                Msg = null;
            }
        }

        /// <summary>
        /// Opens the promotion search dialog for type 6 and, on OK, replaces every row of the
        /// lookup list with the matches; on any other result the list is left as it was.
        /// </summary>
        private void LookupGridTools_FocusedRowChanged(object sender, ObjectEventArgs e)
        {
            FindPromo find = new FindPromo(this.MainConsole.globalRegent);
            find.Type = "6";
            if (find.ShowDialog() == DialogResult.OK)
            {
                // The dialog's filter table is sent to the server search; the result columns have
                // other names than the lookup list's columns, so each row is mapped field by field
                // below.
                System.Data.DataTable dtResult = SPromoEx.Find(find.FilterTable);

                DataTable dtSource = _FindTools.DataSource;

                // Clearing first makes the list show only this search's results, never a mix with
                // earlier ones.
                dtSource.Rows.Clear();

                foreach (System.Data.DataRow dr in dtResult.Rows)
                {
                    DataRow sdr = dtSource.NewRow();

                    sdr["Bill"] = dr["SPromoID"];
                    sdr["Posted"] = dr["Posted"];
                    // Dates are stored as text of the form yyyy-MM-dd; Convert.ToDateTime throws
                    // on a DBNull value, so each row needs all three dates.
                    sdr["Date"] = Convert.ToDateTime(dr["SPromo_Date"]).ToString("yyyy-MM-dd");
                    sdr["Remark"] = dr["Remark"];
                    sdr["Description"] = dr["Description"];
                    sdr["SPromoTypeName"] = dr["SPromoTypeName"];
                    sdr["Cancel"] = dr["Cancel"];
                    sdr["TakeEffectDate"] = Convert.ToDateTime(dr["TakeEffectDate"]).ToString("yyyy-MM-dd");
                    sdr["LapseDate"] = Convert.ToDateTime(dr["LapseDate"]).ToString("yyyy-MM-dd");

                    dtSource.Rows.Add(sdr);
                }

                _FindTools.DataSource = dtSource;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Loads an empty bill first so _DsMain has all its tables and dgPromo and dgRepeat are
        /// bound before GridSetting renames their columns, then clears and locks the form.
        /// </summary>
        private void FormPromotions6_Load(object sender, EventArgs e)
        {
            DisplayData("");
            GridSetting();
            ClearUI();
            SetControlStatus(false);
            // When the form was built with a bill id, that bill is displayed and the button bar is
            // told whether it is posted.
            if (_handleBill != "")
            {
                // _BillID must hold the id so later Post, Delete, Cancel and Copy act on this
                // bill.
                _BillID = _handleBill;
                DisplayData(_handleBill);
                (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).IsPosted = _IsPosted;
                (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).SetButtons("NormalState");
            }
        }

        /// <summary>
        /// Resets every editor to the look of a new bill; of the tables in _DsMain, ClearUI itself
        /// empties only the overlap table and the tier table, and only in place.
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
            // Guards the case where no bill data has been loaded yet, when the tables cannot be
            // reached.
            if (_DsMain != null)
            {
                _DsMain.Tables["SPromoExOverlap"].Rows.Clear();
                _DsMain.Tables[SPromoExSpType].Rows.Clear();
            }
            _IsPosted = false;
            _IsCancel = false;
            // Index 0 selects the first price-type entry; SetBillData saves this index itself as
            // the PriceType value.
            cboxPrictType.SelectedIndex = 0;
            txtIsPostedTag.Text = "未审核";
            txtIsPostedTag.ForeColor = Color.Blue;
            txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;
            txtIsCancelTag.Text = "未取消";
            txtIsCancelTag.ForeColor = Color.Blue;
            txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;
            chkBirthMonth.Checked = false;
            chkBirthday.Checked = false;
            // Matches the designer default of one for the hidden bill-count spinner.
            spinBillCount.Value = 1;
            chkInputTokenCoil.Checked = false;
        }

        /// <summary>
        /// Turns editing of all bill fields on or off together and does the opposite to the lookup
        /// list, so the user cannot switch bills while editing one.
        /// </summary>
        private void SetControlStatus(bool enabled)
        {
            promoOptions1.Enabled = enabled;
            promoMainInfo1.Enabled = enabled;
            promoCustomerCondition1.SetControlStatus(enabled);
            promoGoodsCondition1.SetControlStatus(enabled);
            promoGoodsCondition2.SetControlStatus(enabled);
            promoVIPCondition1.SetControlStatus(enabled);
            chkManualOption.Enabled = enabled;
            gvPromo.OptionsBehavior.Editable = enabled;
            chkLoopCalculate.Enabled = enabled;
            chkReturnTicketType.Enabled = enabled;
            chkInputTokenCoil.Enabled = enabled;

            // The overlap button follows _BillState, not the argument: it is enabled only in
            // Modify state, so a new bill can pick overlaps only after it is saved and reopened
            // with Modify.
            if (_BillState == ObjectState.Modify)
            {
                btnRepeat.Enabled = true;
            }
            else
            {
                btnRepeat.Enabled = false;
            }

            _FindTools.Enabled = !enabled;
            chkBirthday.Enabled = enabled;
            chkBirthMonth.Enabled = enabled;
            spinBillCount.Enabled = enabled;
            cboxPrictType.Enabled = enabled;
            chkOverlayAll.Enabled = enabled;
        }

        /// <summary>
        /// Validates the input, copies the controls into _DsMain, checks the user's store rights
        /// against the chosen stores, saves, then reloads the saved bill; returns false without
        /// saving when any check fails.
        /// </summary>
        private bool ButtionSaveMethod()
        {
            if (CheckSaveData() == false)
            {
                return false;
            }

            SetBillData(_DsMain);

            // Only a copy of the customer table is sent to the rights check, because an ADO.NET
            // DataTable can belong to just one DataSet and _DsMain must keep its own.
            System.Data.DataTable dtTemp = _DsMain.Tables["SPromoExCustomer"].Copy();
            System.Data.DataSet dsTest = new DataSet();
            dsTest.Tables.Add(dtTemp);

            if (SPromoEx.CheckCustomerRight(this.MainConsole.globalRegent.UserID, dsTest) == false)
            {
                Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
                return false;
            }

            // hasTheID is true only in Modify state; Add and every other state pass false.
            bool hasTheID = false;
            if (_BillState == ObjectState.Modify)
                hasTheID = true;
            // The id returned by Save becomes the current bill, and DisplayData then reloads
            // everything from the server so the form shows what was stored.
            _BillID = SPromoEx.Save(_DsMain, hasTheID, promoMainInfo1.SPromoID, this.MainConsole.globalRegent.UserID);
            promoMainInfo1.SPromoID = _BillID;
            DisplayData(_BillID);
            return true;
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure, showing a message and,
        /// for the checks tied to a tab, switching to that tab.
        /// </summary>
        private bool CheckSaveData()
        {
            // Date type 2 needs at least one row each in the year, month and day sources; other
            // date types skip these three checks.
            if (promoMainInfo1.SpDateType == 2)
            {
                if (GenericObject.IsHasRow(promoMainInfo1.YearDataSource) == false)
                {
                    Utility.ShowMessage("请选择促销年份", "数据检查");
                    return false;
                }
                else if (GenericObject.IsHasRow(promoMainInfo1.MonthDataSource) == false)
                {
                    Utility.ShowMessage("请选择促销月份", "数据检查");
                    return false;
                }
                else if (GenericObject.IsHasRow(promoMainInfo1.DayDataSource) == false)
                {
                    Utility.ShowMessage("请选择促销日期", "数据检查");
                    return false;
                }
            }

            // Equal dates pass; only an expiry date earlier than the start date is refused.
            if (promoMainInfo1.TakeEffectDate > promoMainInfo1.LapseDate)
            {
                Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }

            // Valid range is above 0 up to and including 1, so 0.9 and 1 pass while 0 and 1.2
            // fail.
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

            // Index 3 is tabPromo, the fourth page in the designer's page order.
            if (checkPromoMathod() == false)
            {
                Utility.ShowMessage("请设置促销方式的促销金额和减扣金额", "数据检查");
                tabControlRegent1.SelectedTabPageIndex = 3;
                return false;
            }

            // With no store chosen, normal mode asks whether to apply the promotion to all stores
            // and goes on if the answer is Yes, while agent mode refuses and opens the store tab.
            if (checkCustomer() == false)
            {
                if (GlobalRegent.IsAgentMode == false)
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
            // An empty VIP table only prompts: Yes saves with no VIP rows, and No opens tab index
            // 4, the member page.
            if (checkVip() == false)
            {
                if (Utility.ShowMessage("没有选择VIP，是否按所有VIP促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    tabControlRegent1.SelectedTabPageIndex = 4;
                    return false;
                }
            }

            // The electronic voucher option is allowed only together with both the VIP-only option
            // and the return ticket option.
            if (chkInputTokenCoil.Checked)
            {
                if (promoOptions1.OnlyVip == false)
                {
                    Utility.ShowMessage("选择了电子券则必须勾选只能VIP参与", "数据检查");
                    return false;
                }

                if (chkReturnTicketType.Checked == false)
                {
                    Utility.ShowMessage("选择了电子券则必须勾选返券方式", "数据检查");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Fails when the tier grid has no rows, or when any row that is not deleted has a zero
        /// threshold or a zero reduction; for example, rows 100/10 and 200/0 fail on the second
        /// row.
        /// </summary>
        private bool checkPromoMathod()
        {
            DataTable Dt = (DataTable)dgPromo.DataSource;
            if (GenericObject.IsHasRow(Dt) == false)
            {
                return false;
            }

            decimal conditionAmount = 0;
            decimal PromoAmount = 0;

            foreach (DataRow dr in Dt.Rows)
            {
                // Deleted rows are skipped because ADO.NET throws when a deleted row's current
                // values are read through the indexer.
                if (dr.RowState == DataRowState.Deleted)
                    continue;

                conditionAmount = GenericObject.ConvertToDecimal(dr["ConditionAmount"]);
                PromoAmount = GenericObject.ConvertToDecimal(dr["SPromoAmount"]);

                if (conditionAmount == 0 || PromoAmount == 0)
                {
                    return false;
                }
            }

            return true;

        }

        /// <summary>
        /// True when the VIP table has rows; CheckSaveData turns a false result into a question,
        /// not a refusal.
        /// </summary>
        private bool checkVip()
        {
            System.Data.DataTable Dt1 = _DsMain.Tables["SPromoExVip"];
            if (GenericObject.IsHasRow(Dt1) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True when at least one store row is chosen; CheckSaveData's store check depends on it.
        /// </summary>
        private bool checkCustomer()
        {
            System.Data.DataTable Dt1 = _DsMain.Tables["SPromoExCustomer"];
            if (GenericObject.IsHasRow(Dt1) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same row check for the goods condition table.
        /// </summary>
        private bool checkGoodsCondition()
        {
            System.Data.DataTable Dt1 = _DsMain.Tables["SPromoExGoodsCondition"];
            if (GenericObject.IsHasRow(Dt1) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same row check for the goods content table.
        /// </summary>
        private bool checkGoodsContent()
        {
            System.Data.DataTable Dt1 = _DsMain.Tables["SPromoExGoodsContent"];
            if (GenericObject.IsHasRow(Dt1) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds only the header and property tables of ds from the controls; the other tables
        /// need no copy because DisplayData bound the sub-controls and grids to them directly.
        /// </summary>
        private void SetBillData(DataSet ds)
        {
            //促销头
            ds.Tables["SPromoEx"].Rows.Clear();
            // The header table is emptied and refilled with exactly one row, so it never keeps a
            // stale or second header.
            DataRow dr = ds.Tables["SPromoEx"].NewRow();
            ds.Tables["SPromoEx"].Rows.Add(dr);
            // The header takes its id from promoMainInfo1 while property rows take _BillID; Add,
            // Display and Save set the two together.
            dr["SPromoID"] = promoMainInfo1.SPromoID;
            dr["Description"] = promoMainInfo1.Description;
            dr["Manual_ID"] = promoMainInfo1.Manual_ID;
            dr["Remark"] = promoMainInfo1.Remark;
            dr["SPromo_Date"] = promoMainInfo1.SPromo_Date;
            dr["TakeEffectDate"] = promoMainInfo1.TakeEffectDate;
            dr["LapseDate"] = promoMainInfo1.LapseDate;
            dr["SPromoTypeID"] = SPromoTypeID;
            dr["BalanceDiscount"] = promoMainInfo1.BalanceDiscount;
            dr["ChannelID"] = GlobalRegent.ChannelID;
            dr["Priority"] = promoMainInfo1.Priority;
            dr["Exclusive"] = promoMainInfo1.Exclusive;

            //促销属性
            ds.Tables["SPromoExProp"].Rows.Clear();
            // b and c are parallel arrays: entry i of b is stored under the name at index i of c
            // as the text 1 or 0, so both must keep the same order and length.
            bool[] b = new bool[] {
                promoOptions1.CantExchange,
                promoOptions1.CantUseValueCard,
                promoOptions1.OnlyVip,
                promoOptions1.VipNotDiscount,
                promoOptions1.VipNotIntegral,
                chkLoopCalculate.Checked,
                chkReturnTicketType.Checked,
                chkManualOption.Checked,
                chkOverlayAll.Checked,
                chkInputTokenCoil.Checked};

            string[] c = new string[] {
                "CantExchange",
                "CantUseValueCard",
                "OnlyVip",
                "VipNotDiscount",
                "VipNotIntegral",
                "LoopCalculate",
                "ReturnTicketType",
                "IsManual",
                "OverlayAll",
                "InputTokenCoil",
            };

            // For example, with only the loop option ticked, LoopCalculate is stored as 1 and the
            // other nine names as 0.
            for (int i = 0; i < b.Length; i++)
            {
                DataRow dr1 = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(dr1);
                dr1["SPromoID"] = _BillID;
                dr1["Name"] = c[i];
                dr1["Value"] = (b[i] ? "1" : "0");
            }

            // PriceType stores the combo index itself, 0 or 1 for the two listed entries.
            DataRow dr2 = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(dr2);
            dr2["SPromoID"] = _BillID;
            dr2["Name"] = "PriceType";
            dr2["Value"] = cboxPrictType.SelectedIndex;

            // A one-entry form of the same parallel-array pattern, storing the date type number.
            int[] a = new int[]{promoMainInfo1.SpDateType};
            string[] d = new string[]{ "SpDateType" };
            for (int i = 0; i < a.Length; i++)
            {
                DataRow dr11 = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(dr11);
                dr11["SPromoID"] = _BillID;
                dr11["Name"] = d[i];
                dr11["Value"] = a[i];
            }

            //生日设置
            DataRow dr3 = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(dr3);
            dr3["SPromoID"] = _BillID;
            dr3["Name"] = "BirthdayType";
            string type = "";
            if (chkBirthday.Checked)
            {
                type = "day";
            }
            else if (chkBirthMonth.Checked)
            {
                type = "month";
            }
            dr3["Value"] = type;

            //最多促销次数
            DataRow dr4 = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(dr4);
            dr4["SPromoID"] = _BillID;
            dr4["Name"] = "BillCount";
            dr4["Value"] = spinBillCount.Value;
        }

        /// <summary>
        /// Loads the bill with the given id into _DsMain and then into every control; when no
        /// header row comes back, the form is cleared but the controls are still bound to the newly
        /// returned tables.
        /// </summary>
        private void DisplayData(string id)
        {
            _DsMain = SPromoEx.SelectByID(id);
            // The switch happens before HaveCustomerRight is refreshed, and the page-changing
            // handler only blocks entry to tabPromo, so moving to the first page is never refused.
            if (tabControlRegent1.SelectedTabPageIndex != 0)
            {
                tabControlRegent1.SelectedTabPageIndex = 0;
            }
            // Recomputed for each loaded bill; Delete, Post, Cancel and the tab handler read it
            // later.
            HaveCustomerRight = SPromoEx.CheckCustomerRight(this.MainConsole.globalRegent.UserID, id);

            //***促销头

            if (_DsMain.Tables[0].Rows.Count > 0)
            {
                // Tables[0] is treated as the header table, and only its first row is read.
                DataRow dr = _DsMain.Tables[0].Rows[0];

                string spromotypeid = GenericObject.ConvertToString(dr["SPromoTypeID"]);
                promoMainInfo1.SPromoExTypeID =Utility.GetSPromoExTypeByID(spromotypeid);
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
                // These two flags drive the status tags below and the button bar that the callers
                // update.
                _IsPosted = GenericObject.ConvertToBoolean(dr["Posted"]);
                _IsCancel = GenericObject.ConvertToBoolean(dr["Cancel"]);

                Utility.ShowOperator(showDataControl1, dr);
            }
            else
            {
                // With no header row the fields are cleared, and ClearUI also empties the tier and
                // overlap tables of the newly loaded set.
                ClearUI();
            }
            // Runs in both branches, so SPromoExTypeID ends up as the parent console's text
            // whatever the header held.
            promoMainInfo1.SPromoExTypeID = this.MainConsole.Text;
            promoMainInfo1.YearDataSource = _DsMain.Tables["SPromoExYear"];
            promoMainInfo1.MonthDataSource = _DsMain.Tables["SPromoExMonth"];
            promoMainInfo1.DayDataSource = _DsMain.Tables["SPromoExDay"];
            promoMainInfo1.WeekDataSource = _DsMain.Tables["SPromoExWeek"];
            promoMainInfo1.TimeDataSource = _DsMain.Tables["SPromoExTime"];
            // Options are read back by the same names SetBillData writes, so renaming a name on
            // one side breaks the round trip.
            promoMainInfo1.SpDateType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SpDateType"));
            promoOptions1.CantExchange = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantExchange"));
            promoOptions1.CantUseValueCard = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantUseValueCard"));
            promoOptions1.OnlyVip = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OnlyVip"));
            promoOptions1.VipNotDiscount = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotDiscount"));
            promoOptions1.VipNotIntegral = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotIntegral"));

            chkManualOption.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "IsManual"));
            chkLoopCalculate.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "LoopCalculate"));
            chkReturnTicketType.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "ReturnTicketType"));
            chkInputTokenCoil.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "InputTokenCoil"));

            // BirthdayType is read through GetPromoOptionEx; any value other than day or month
            // clears both boxes.
            string type = Utility.GetPromoOptionEx(_DsMain.Tables["SPromoExProp"], "BirthdayType");
            if (type == "day")
            {
                chkBirthday.Checked = true;
                chkBirthMonth.Checked = false;
            }
            else if (type == "month")
            {
                chkBirthday.Checked = false;
                chkBirthMonth.Checked = true;
            }
            else
            {
                chkBirthday.Checked = false;
                chkBirthMonth.Checked = false;
            }
            // The stored number is used directly as the combo index.
            cboxPrictType.SelectedIndex = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "PriceType"));
            spinBillCount.Value = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "BillCount"));

            promoCustomerCondition1.DataSource = _DsMain.Tables["SPromoExCustomer"];
            promoGoodsCondition1.DataSource = _DsMain.Tables["SPromoExGoodsCondition"];
            // Goods group types are only read here; SetBillData writes no GoodsConditionGroupType
            // or GoodsContentGroupType rows.
            promoGoodsCondition1.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsConditionGroupType"));
            promoGoodsCondition2.DataSource = _DsMain.Tables["SPromoExGoodsContent"];
            promoGoodsCondition2.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsContentGroupType"));

            // Binding the tier grid directly to the tier table means edits, new rows and deletions
            // in the grid change _DsMain and are saved with it.
            dgPromo.DataSource = _DsMain.Tables[SPromoExSpType];
            chkOverlayAll.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OverlayAll"));
            promoVIPCondition1.DataSource = _DsMain.Tables["SPromoExVip"];

            // Tags show red for posted or cancelled bills and blue otherwise.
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

            // btnRepeat_Click passes this same overlap table to its dialog.
            dgRepeat.DataSource = _DsMain.Tables["SPromoExOverlap"];
        }

        /// <summary>
        /// Hides the id columns and sets the captions on both grids; looking up a column needs
        /// bound data, so each block runs only when its grid already has a data source.
        /// </summary>
        private void GridSetting()
        {
            if (dgPromo.DataSource != null)
            {
                gvPromo.Columns["SPromoID"].Visible = false;
                gvPromo.Columns["Surcharge"].Visible = false;
                gvPromo.Columns["ConditionAmount"].Caption = "促销金额";
                gvPromo.Columns["SPromoAmount"].Caption = "减扣金额";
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
        /// Deletes the current bill on the server for the current user and reports success; the
        /// Delete case clears the form afterwards.
        /// </summary>
        private void ButtonDeleteMethod()
        {
            SPromoEx.DeleteByID(_BillID, this.MainConsole.globalRegent.UserID);
            Utility.ShowMessage("删除成功", "提示信息");
        }

        /// <summary>
        /// Posts the current bill; the Post case reloads the bill afterwards to refresh the flags.
        /// </summary>
        private void ButtonPostMethod()
        {
            SPromoEx.Post(_BillID, this.MainConsole.globalRegent.UserID);
            Utility.ShowMessage("审核成功", "提示信息");
        }

        /// <summary>
        /// Saves the loaded data as a new bill and, if the user agrees, switches to it; copying is
        /// allowed when there is no header row or the bill's operator is empty or is the current
        /// user.
        /// </summary>
        private void ButtonCopyMethod()
        {
            if (this._BillID == string.Empty)
            {
                Utility.ShowMessage("请选择需要复制的单据!", "提示");
                return;
            }

            if (this._DsMain != null && this._DsMain.Tables[0].Rows.Count > 0 && 
                GenericObject.ConvertToString(this._DsMain.Tables[0].Rows[0]["Operator"]) != this.MainConsole.globalRegent.UserID && 
                GenericObject.ConvertToString(this._DsMain.Tables[0].Rows[0]["Operator"]) != "")
            {
                Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
                return;
            }

            if (XtraMessageBox.Show("确认复制当前单据吗?", "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Save gets hasTheID false, as for Add; SetBillData is not called first, so what
                // is saved is _DsMain as last loaded plus any edits made through the bound grids
                // and sub-controls.
                string newID = SPromoEx.Save(this._DsMain, false, this.promoMainInfo1.SPromoID, this.MainConsole.globalRegent.UserID);
                if (XtraMessageBox.Show(string.Format("生成单据[{0}],是否定位该单？", newID), "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this._BillID = newID;
                    this.DisplayData(newID);
                    (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).IsPosted = _IsPosted;
                    (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).SetButtons("NormalState");
                }
            }
        }

        /// <summary>
        /// Cancels the current bill, reports it, and writes a cancel entry with the bill id to the
        /// operation log.
        /// </summary>
        private void ButtonCancelMethod()
        {
            SPromoEx.Cancel(this._BillID, this.MainConsole.globalRegent.UserID);
            Utility.ShowMessage("取消成功", "提示信息");
            Torvoza.Eip.BusinessCommon.RecordOperateLogData(0, "RentaNor.dll", "买满立减(按单)", "取消", _BillID, "");
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Handles the top bar's buttons after the base handler has run; returns false when the
        /// user declines Delete, Post or Reset or when Save fails, and true otherwise, including a
        /// declined Cancel and refusals for missing rights.
        /// </summary>
        public override bool ButtonsClick(ButtonRegent button, EventArgs e)
        {
            bool success = true;
            base.ButtonsClick(button, e);

            switch (button.ButtonName)
            {
                case "Display":
                    _BillState = ObjectState.Display;
                    // For Display, the event carries the chosen bill id as its object.
                    _BillID = (string)(e as ObjectEventArgs).ObjectRegent;
                    DisplayData(_BillID);
                    (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).IsPosted = _IsPosted;
                    (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).IsCancel = _IsCancel;
                    (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).SetButtons("NormalState");
                    SetControlStatus(false);
                    break;
                case "Add":
                    _BillState = ObjectState.Add;
                    (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).IsReset = false;
                    SetControlStatus(true);
                    ClearUI();
                    // A fresh bill number is requested after clearing, and both _BillID and the
                    // header field take it so the header and property rows agree.
                    _BillID = Torvoza.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "");
                    promoMainInfo1.SPromoID = _BillID;
                    promoMainInfo1.SPromoExTypeID = Utility.GetSPromoExTypeByID(SPromoTypeID);
                    // Rights are reset to true for the new bill; DisplayData computes them again
                    // after Save.
                    HaveCustomerRight = true;
                    break;
                case "Modify":
                    _BillState = ObjectState.Modify;
                    // Only unlocks the controls; the displayed data stays as it is.
                    SetControlStatus(true);
                    (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).IsReset = false;
                    break;
                case "Delete":
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否删除", "询问",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // The rights check comes after the confirmation, so a user without rights
                        // still sees the question first.
                        if (HaveCustomerRight == false)
                        {
                            Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                            break;
                        }
                        (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).IsReset = true;
                        (e as BillOperateEventArgs).BillID = _BillID;
                        ButtonDeleteMethod();
                        ClearUI();
                    }
                    else
                    {
                        success = false;
                    }
                    break;
                case "Post":
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否审核", "询问",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (HaveCustomerRight == false)
                        {
                            Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                            break;
                        }
                        // The tag is set to posted at once, and DisplayData then reloads the
                        // posted flag from the server for the button bar.
                        ButtonPostMethod();
                        txtIsPostedTag.Text = "审核";
                        txtIsPostedTag.ForeColor = Color.Red;
                        txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;
                        DisplayData(_BillID);
                        (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).IsPosted = _IsPosted;
                        (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).SetButtons("NormalState");
                    }
                    else
                    {
                        success = false;
                    }
                    break;
                case "Save":
                    // On success the form returns to Display state and read-only mode.
                    success = ButtionSaveMethod();
                    if (success == true)
                    {
                        XtraMessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _BillState = ObjectState.Display;
                        SetControlStatus(false);
                        (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).IsPosted = _IsPosted;
                        (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).SetButtons("NormalState");
                    }
                    break;
                case "Reset":
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否撤消", "询问",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        _BillState = ObjectState.Display;
                        (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).IsReset = true;
                        // Reset reloads the id held in the header field, which discards unsaved
                        // edits; for a new bill that was never saved this id has no header row, so
                        // the form is cleared.
                        DisplayData(promoMainInfo1.SPromoID);
                        SetControlStatus(false);
                    }
                    else
                    {
                        success = false;
                    }
                    break;
                case "Print":
                    break;
                case "Cancel":
                    if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否取消", "询问",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (HaveCustomerRight == false)
                        {
                            Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                            break;
                        }
                        // The cancel flag reloaded by DisplayData is handed to the button bar
                        // before the tag is set to cancelled.
                        ButtonCancelMethod();
                        DisplayData(_BillID);
                        (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).IsPosted = _IsPosted;
                        (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).IsCancel = _IsCancel;
                        (this[ToolsPosition.Top] as Regent.Pos.ShopButtonTools).SetButtons("NormalState");
                        txtIsCancelTag.Text = "取消";
                        txtIsCancelTag.ForeColor = Color.Red;
                        txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
                    }
                    break;
                case "Close":
                    // Closes the whole parent console, not only this work area.
                    this.MainConsole.Close();
                    break;
                case "Copy":
                    ButtonCopyMethod();
                    break;
                default:
                    break;
            }

            return success;
        }

        /// <summary>
        /// Marks every key that comes from the console as not handled by this form.
        /// </summary>
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            e.Handled = false;
        }
        #endregion

        /// <summary>
        /// Opens the overlap picker for the header id, passing the overlap table from _DsMain that
        /// dgRepeat is also bound to.
        /// </summary>
        private void btnRepeat_Click(object sender, EventArgs e)
        {
            FormGetOverlap FormGetOverlap1 = new FormGetOverlap(promoMainInfo1.SPromoID, _DsMain.Tables["SPromoExOverlap"]);
            FormGetOverlap1.ShowDialog();           
        }

        /// <summary>
        /// Down on the last row, or on an empty grid, adds a new tier row; Delete asks for
        /// confirmation before removing the focused row. Both keys act only while the grid is
        /// editable.
        /// </summary>
        private void gvPromo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                //只能输入到最后一行加状态.
                if (gvPromo.OptionsBehavior.Editable && (gvPromo.FocusedRowHandle == gvPromo.RowCount - 1 || gvPromo.RowCount == 0))
                {
                    // Posting the editor first commits and validates the value being typed before
                    // the new row is added.
                    gvPromo.PostEditor();
                    gvPromo.AddNewRow();
                }
            }
            else if (e.KeyCode == Keys.Delete)//快捷键
            {
                if (gvPromo.RowCount == 0)
                {
                    return;
                }

                if (!gvPromo.OptionsBehavior.Editable)
                {
                    return;
                }

                if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否删除", "询问",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    gvPromo.DeleteRow(gvPromo.FocusedRowHandle);
                }

            }
        }

        /// <summary>
        /// New tier rows start with zero threshold, reduction and surcharge, so checkPromoMathod
        /// refuses to save until both visible amounts have been changed from zero.
        /// </summary>
        private void gvPromo_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            gvPromo.SetRowCellValue(e.RowHandle, "ConditionAmount", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "SPromoAmount", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "Surcharge", 0);
        }

        /// <summary>
        /// The typed value is compared with the ConditionAmount column through
        /// Utility.IsExistsSameRecord, whichever column is being edited, and a match keeps the
        /// editor open with an error.
        /// </summary>
        private void gvPromo_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // An editor that is already invalid keeps its own error.
            if (e.Valid == false)
            {
                return;
            }

            string conditionAmount = Convert.ToString(e.Value);

            bool isExistsSameRecord = Utility.IsExistsSameRecord(dgPromo, gvPromo, "ConditionAmount", conditionAmount);

            if (isExistsSameRecord == true)//输入的金额已经在明细中存在
            {
                e.Valid = false;
                e.ErrorText = "促销金额不能重复,请检查！";
            }
        }

        #region event
        /// <summary>
        /// Blocks the move to the promotion-method tab when the user lacks store rights for the
        /// loaded bill; the other tabs stay reachable.
        /// </summary>
        private void tabControlRegent1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (e.Page.Equals(tabPromo))
            {
                if (HaveCustomerRight == false)
                {
                    Utility.ShowMessage("店铺权限不足，不允许查看!", "提示");
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// These fields let the user resize the tab area by dragging with the left button. y holds
        /// the mouse Y at the press, and IsRestSize is true only while the button
        /// is held.
        /// </summary>
        int y;
        bool IsRestSize = false;
        private void tabControlRegent1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                IsRestSize = true;
                y = e.Y;
            }
        }

        /// <summary>
        /// Dragging up grows the tab area, and its top moves up by the same amount. For example,
        /// with height 150 and top 340, a 10 pixel drag up (e.Y - y = -10) gives height 160 and top
        /// 330. A step is applied only if the new height stays above 25 and the new top stays above
        /// 50.
        /// </summary>
        private void tabControlRegent1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && IsRestSize)
            {
                if (25 < tabControlRegent1.Height + y - e.Y && tabControlRegent1.Location.Y + e.Y - y > 50) //当小于这个高度，如果要放开后变得大，则要增加这个高度
                {
                    tabControlRegent1.Height = tabControlRegent1.Height + y - e.Y; //向下移动Y减小，所以要反着加
                    tabControlRegent1.Location.Offset(0, e.Y - y);
                    tabControlRegent1.Location = new System.Drawing.Point(0, tabControlRegent1.Location.Y + e.Y - y); //平移，向上移动Y为负值减小
                }
                // The anchor stays at the press point, because the control moves with the cursor
                // and the cursor stays at that point relative to the control.
            }
        }

        /// <summary>
        /// Releasing the left button ends the drag, so later moves without a new press change
        /// nothing.
        /// </summary>
        private void tabControlRegent1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                IsRestSize = false;
            }
        }
        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;

        private Regent.Windows.LabelRegent lblCustomer;
        private Regent.Windows.TextBoxRegent txtIsPostedTag;
        private PromoMainInfo promoMainInfo1;
        private Regent.Windows.GroupBoxRegent gbxOptions;
        private Regent.Windows.TabControlRegent tabControlRegent1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage tabPromo;
        private PromoOptions promoOptions1;
        private PromoCustomerCondition promoCustomerCondition1;
        private PromoGoodsCondition promoGoodsCondition1;
        private PromoGoodsCondition promoGoodsCondition2;
        private Regent.Windows.CheckBoxRegent chkLoopCalculate;
        private Regent.Windows.DataGridViewRegent dgPromo;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPromo;
        private Regent.Windows.TextBoxRegent txtIsCancelTag;
        private Regent.Windows.CheckBoxRegent chkReturnTicketType;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraGrid.GridControl dgRepeat;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRepeat;
        private DevExpress.XtraEditors.SimpleButton btnRepeat;
        private DevExpress.XtraEditors.SpinEdit spinBillCount;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit chkBirthday;
        private DevExpress.XtraEditors.CheckEdit chkBirthMonth;
        private DevExpress.XtraEditors.ComboBoxEdit cboxPrictType;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private ShowDataControl showDataControl1;
        private DevExpress.XtraEditors.CheckEdit chkManualOption;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private PromoVIPCondition promoVIPCondition1;
        private DevExpress.XtraEditors.CheckEdit chkOverlayAll;
        private Regent.Windows.CheckBoxRegent chkInputTokenCoil;

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base class release the
        /// control.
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
        /// Creates and lays out the controls, sets the order of the six tab pages with the goods
        /// condition and goods content pages hidden, and wires the grid, tab, button and Load
        /// events.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCustomer = new Regent.Windows.LabelRegent();
            this.txtIsPostedTag = new Regent.Windows.TextBoxRegent();
            this.promoMainInfo1 = new PromoMainInfo();
            this.gbxOptions = new Regent.Windows.GroupBoxRegent();
            this.chkOverlayAll = new DevExpress.XtraEditors.CheckEdit();
            this.chkManualOption = new DevExpress.XtraEditors.CheckEdit();
            this.spinBillCount = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chkBirthday = new DevExpress.XtraEditors.CheckEdit();
            this.chkBirthMonth = new DevExpress.XtraEditors.CheckEdit();
            this.promoOptions1 = new PromoOptions();
            this.tabControlRegent1 = new Regent.Windows.TabControlRegent();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.promoCustomerCondition1 = new PromoCustomerCondition();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.promoGoodsCondition1 = new PromoGoodsCondition();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.promoGoodsCondition2 = new PromoGoodsCondition();
            this.tabPromo = new DevExpress.XtraTab.XtraTabPage();
            this.chkInputTokenCoil = new Regent.Windows.CheckBoxRegent();
            this.cboxPrictType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.chkReturnTicketType = new Regent.Windows.CheckBoxRegent();
            this.chkLoopCalculate = new Regent.Windows.CheckBoxRegent();
            this.dgPromo = new Regent.Windows.DataGridViewRegent();
            this.gvPromo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
            this.promoVIPCondition1 = new PromoVIPCondition();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.dgRepeat = new DevExpress.XtraGrid.GridControl();
            this.gvRepeat = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnRepeat = new DevExpress.XtraEditors.SimpleButton();
            this.txtIsCancelTag = new Regent.Windows.TextBoxRegent();
            this.showDataControl1 = new ShowDataControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsPostedTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).BeginInit();
            this.gbxOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverlayAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkManualOption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBillCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBirthday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBirthMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlRegent1)).BeginInit();
            this.tabControlRegent1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.tabPromo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkInputTokenCoil.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboxPrictType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReturnTicketType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLoopCalculate.Properties)).BeginInit();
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
            this.lblCustomer.Size = new System.Drawing.Size(610, 20);
            this.lblCustomer.TabIndex = 5;
            this.lblCustomer.Text = "6 - 买满立减(按单)";
            this.lblCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIsPostedTag
            // 
            this.txtIsPostedTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIsPostedTag.EditValue = "未审核";
            this.txtIsPostedTag.Enabled = false;
            this.txtIsPostedTag.Location = new System.Drawing.Point(523, 1);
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
            this.promoMainInfo1.LapseDate = new System.DateTime(0L);
            this.promoMainInfo1.Location = new System.Drawing.Point(0, 24);
            this.promoMainInfo1.Manual_ID = "";
            this.promoMainInfo1.MonthDataSource = null;
            this.promoMainInfo1.Name = "promoMainInfo1";
            this.promoMainInfo1.Priority = "";
            this.promoMainInfo1.Remark = "";
            this.promoMainInfo1.ReturnID = 0;
            this.promoMainInfo1.ReturnMessage = "没有数据";
            this.promoMainInfo1.Size = new System.Drawing.Size(609, 230);
            this.promoMainInfo1.SpDateType = 1;
            this.promoMainInfo1.SPromo_Date = new System.DateTime(0L);
            this.promoMainInfo1.SPromoExTypeID = "";
            this.promoMainInfo1.SPromoID = "";
            this.promoMainInfo1.TabIndex = 73;
            this.promoMainInfo1.TakeEffectDate = new System.DateTime(0L);
            this.promoMainInfo1.TimeDataSource = null;
            this.promoMainInfo1.WeekDataSource = null;
            this.promoMainInfo1.YearDataSource = null;
            // 
            // gbxOptions
            // 
            this.gbxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxOptions.Controls.Add(this.chkOverlayAll);
            this.gbxOptions.Controls.Add(this.chkManualOption);
            this.gbxOptions.Controls.Add(this.spinBillCount);
            this.gbxOptions.Controls.Add(this.labelControl2);
            this.gbxOptions.Controls.Add(this.labelControl1);
            this.gbxOptions.Controls.Add(this.chkBirthday);
            this.gbxOptions.Controls.Add(this.chkBirthMonth);
            this.gbxOptions.Controls.Add(this.promoOptions1);
            this.gbxOptions.Location = new System.Drawing.Point(3, 258);
            this.gbxOptions.Name = "gbxOptions";
            this.gbxOptions.Size = new System.Drawing.Size(601, 79);
            this.gbxOptions.TabIndex = 74;
            this.gbxOptions.Text = "促销选项";
            // 
            // chkOverlayAll
            // 
            this.chkOverlayAll.Location = new System.Drawing.Point(520, 51);
            this.chkOverlayAll.Name = "chkOverlayAll";
            this.chkOverlayAll.Properties.Caption = "叠加全部";
            this.chkOverlayAll.Size = new System.Drawing.Size(75, 19);
            this.chkOverlayAll.TabIndex = 86;
            // 
            // chkManualOption
            // 
            this.chkManualOption.Location = new System.Drawing.Point(434, 52);
            this.chkManualOption.Name = "chkManualOption";
            this.chkManualOption.Properties.Caption = "手动激活";
            this.chkManualOption.Size = new System.Drawing.Size(75, 19);
            this.chkManualOption.TabIndex = 85;
            // 
            // spinBillCount
            // 
            this.spinBillCount.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinBillCount.Location = new System.Drawing.Point(305, 53);
            this.spinBillCount.Name = "spinBillCount";
            this.spinBillCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinBillCount.Size = new System.Drawing.Size(40, 20);
            this.spinBillCount.TabIndex = 84;
            this.spinBillCount.Visible = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(351, 56);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 14);
            this.labelControl2.TabIndex = 83;
            this.labelControl2.Text = "张单据";
            this.labelControl2.Visible = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(226, 55);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 14);
            this.labelControl1.TabIndex = 82;
            this.labelControl1.Text = "最多允许促销";
            this.labelControl1.Visible = false;
            // 
            // chkBirthday
            // 
            this.chkBirthday.Location = new System.Drawing.Point(126, 54);
            this.chkBirthday.Name = "chkBirthday";
            this.chkBirthday.Properties.Caption = "生日当日";
            this.chkBirthday.Size = new System.Drawing.Size(75, 19);
            this.chkBirthday.TabIndex = 80;
            // 
            // chkBirthMonth
            // 
            this.chkBirthMonth.Location = new System.Drawing.Point(14, 53);
            this.chkBirthMonth.Name = "chkBirthMonth";
            this.chkBirthMonth.Properties.Caption = "生日当月";
            this.chkBirthMonth.Size = new System.Drawing.Size(75, 19);
            this.chkBirthMonth.TabIndex = 81;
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
            // tabControlRegent1
            // 
            this.tabControlRegent1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlRegent1.Location = new System.Drawing.Point(4, 340);
            this.tabControlRegent1.Margin = new System.Windows.Forms.Padding(1);
            this.tabControlRegent1.Name = "tabControlRegent1";
            this.tabControlRegent1.SelectedTabPage = this.xtraTabPage1;
            this.tabControlRegent1.Size = new System.Drawing.Size(606, 150);
            this.tabControlRegent1.TabIndex = 75;
            this.tabControlRegent1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.tabPromo,
            this.xtraTabPage6,
            this.xtraTabPage5});
            this.tabControlRegent1.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabControlRegent1_SelectedPageChanging);
            this.tabControlRegent1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControlRegent1_MouseDown);
            this.tabControlRegent1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabControlRegent1_MouseMove);
            this.tabControlRegent1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabControlRegent1_MouseUp);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.promoCustomerCondition1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(600, 121);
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
            this.promoCustomerCondition1.Size = new System.Drawing.Size(600, 121);
            this.promoCustomerCondition1.TabIndex = 0;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.promoGoodsCondition1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.PageVisible = false;
            this.xtraTabPage2.Size = new System.Drawing.Size(600, 69);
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
            this.promoGoodsCondition1.Size = new System.Drawing.Size(600, 69);
            this.promoGoodsCondition1.TabIndex = 0;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.promoGoodsCondition2);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.PageVisible = false;
            this.xtraTabPage3.Size = new System.Drawing.Size(600, 69);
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
            this.promoGoodsCondition2.Size = new System.Drawing.Size(600, 69);
            this.promoGoodsCondition2.TabIndex = 0;
            // 
            // tabPromo
            // 
            this.tabPromo.Controls.Add(this.chkInputTokenCoil);
            this.tabPromo.Controls.Add(this.cboxPrictType);
            this.tabPromo.Controls.Add(this.labelControl3);
            this.tabPromo.Controls.Add(this.chkReturnTicketType);
            this.tabPromo.Controls.Add(this.chkLoopCalculate);
            this.tabPromo.Controls.Add(this.dgPromo);
            this.tabPromo.Name = "tabPromo";
            this.tabPromo.Size = new System.Drawing.Size(600, 69);
            this.tabPromo.Text = "&4.促销方式";
            // 
            // chkInputTokenCoil
            // 
            this.chkInputTokenCoil.Location = new System.Drawing.Point(429, 0);
            this.chkInputTokenCoil.Name = "chkInputTokenCoil";
            this.chkInputTokenCoil.Properties.Caption = "电子券";
            this.chkInputTokenCoil.Size = new System.Drawing.Size(75, 19);
            this.chkInputTokenCoil.TabIndex = 28;
            // 
            // cboxPrictType
            // 
            this.cboxPrictType.Location = new System.Drawing.Point(248, 0);
            this.cboxPrictType.Name = "cboxPrictType";
            this.cboxPrictType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboxPrictType.Properties.Items.AddRange(new object[] {
            "0 - 生意额",
            "1 - 吊牌额"});
            this.cboxPrictType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboxPrictType.Size = new System.Drawing.Size(175, 20);
            this.cboxPrictType.TabIndex = 27;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(170, 3);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(72, 14);
            this.labelControl3.TabIndex = 26;
            this.labelControl3.Text = "价格计算类型";
            // 
            // chkReturnTicketType
            // 
            this.chkReturnTicketType.Location = new System.Drawing.Point(86, 0);
            this.chkReturnTicketType.Name = "chkReturnTicketType";
            this.chkReturnTicketType.Properties.Caption = "返券方式";
            this.chkReturnTicketType.Size = new System.Drawing.Size(75, 19);
            this.chkReturnTicketType.TabIndex = 16;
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
            this.dgPromo.Size = new System.Drawing.Size(600, 49);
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
            this.xtraTabPage6.Size = new System.Drawing.Size(600, 69);
            this.xtraTabPage6.Text = "&5.促销会员";
            // 
            // promoVIPCondition1
            // 
            this.promoVIPCondition1.DataSource = null;
            this.promoVIPCondition1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.promoVIPCondition1.Location = new System.Drawing.Point(0, 0);
            this.promoVIPCondition1.Name = "promoVIPCondition1";
            this.promoVIPCondition1.Size = new System.Drawing.Size(600, 69);
            this.promoVIPCondition1.TabIndex = 3;
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.dgRepeat);
            this.xtraTabPage5.Controls.Add(this.btnRepeat);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(600, 69);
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
            this.dgRepeat.Size = new System.Drawing.Size(594, 38);
            this.dgRepeat.TabIndex = 11;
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
            this.btnRepeat.TabIndex = 10;
            this.btnRepeat.Text = "叠加";
            this.btnRepeat.Click += new System.EventHandler(this.btnRepeat_Click);
            // 
            // txtIsCancelTag
            // 
            this.txtIsCancelTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIsCancelTag.EditValue = "未取消";
            this.txtIsCancelTag.Enabled = false;
            this.txtIsCancelTag.Location = new System.Drawing.Point(454, 1);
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
            this.showDataControl1.Location = new System.Drawing.Point(0, 492);
            this.showDataControl1.Name = "showDataControl1";
            this.showDataControl1.ReturnID = 0;
            this.showDataControl1.ReturnMessage = "没有数据";
            this.showDataControl1.Size = new System.Drawing.Size(606, 38);
            this.showDataControl1.TabIndex = 78;
            // 
            // FormPromotions6
            // 
            this.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.Controls.Add(this.tabControlRegent1);
            this.Controls.Add(this.showDataControl1);
            this.Controls.Add(this.txtIsCancelTag);
            this.Controls.Add(this.gbxOptions);
            this.Controls.Add(this.promoMainInfo1);
            this.Controls.Add(this.txtIsPostedTag);
            this.Controls.Add(this.lblCustomer);
            this.Name = "FormPromotions6";
            this.Size = new System.Drawing.Size(610, 530);
            this.Load += new System.EventHandler(this.FormPromotions6_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtIsPostedTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxOptions)).EndInit();
            this.gbxOptions.ResumeLayout(false);
            this.gbxOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOverlayAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkManualOption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinBillCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBirthday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBirthMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlRegent1)).EndInit();
            this.tabControlRegent1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            this.tabPromo.ResumeLayout(false);
            this.tabPromo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkInputTokenCoil.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboxPrictType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReturnTicketType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLoopCalculate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPromo)).EndInit();
            this.xtraTabPage6.ResumeLayout(false);
            this.xtraTabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRepeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRepeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIsCancelTag.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
