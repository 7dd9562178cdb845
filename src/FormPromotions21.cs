/*
 * Edits one kind of promotion bill, type "21", whose rules give cash back per VIP grade and
 * payment method. The toolbar calls ButtonsClick, which sets _BillState, locks or unlocks editing
 * through SetControlStatus, and reloads through DisplayData. DisplayData fetches the bill as a
 * DataSet from SPromoEx into _DsMain, spreads its tables over the child promo controls and grids,
 * and refreshes the user's shop right. On Save, SetBillData rebuilds the master and option rows of
 * _DsMain from the controls, and a trimmed copy of the set goes to SPromoEx.Save. The shop right
 * gates Delete, Post, Cancel and the payment-rule tab, and the tab control can be dragged to
 * change its height.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Regent;
using Regent.Common;
using Regent.Generic;
using Regent.Generic.WsRegentGeneric;
using Regent.Generic.WsRegentModule;
using Regent.Pos;
using Regent.Windows;
using Torvoza.Fgs.Agent;

namespace RentaNor
{
    public partial class FormPromotions21 : AreaWorkBase
    {
        /// <summary>
        /// Module key handed to the lookup and button tools when LoadThisWorkToFrame builds them.
        /// </summary>
        const string ModuleID = "SpromoSaleToCashByVip";
        /// <summary>
        /// Type code used three ways: it filters the search dialog, it is written into the saved
        /// master row, and on Add it gives the type name shown in the main info.
        /// </summary>
        const string SPromoTypeID = "21";

        /// <summary>
        /// Current bill number. Add fills it from the bill number generator, Display fills it from
        /// the lookup, and Save fills it from the value Save returns. Delete, Post and Cancel act
        /// on it, and Copy treats an empty value as no bill selected.
        /// </summary>
        private string _BillID = "";
        /// <summary>
        /// Service that supplies the payment method list, both for the grid's combo items and again
        /// on each PaymentID validation.
        /// </summary>
        private WebServiceRegentGeneric wsRegentGeneric = new WebServiceRegentGeneric();
        /// <summary>
        /// Taken from the Posted column of the loaded master row and pushed into the button tools
        /// so the right buttons show; ClearUI sets it back to false.
        /// </summary>
        private bool _IsPosted = false;
        /// <summary>
        /// Taken from the Cancel column of the loaded master row, in the same way as _IsPosted.
        /// </summary>
        private bool _IsCancel = false;
        private Regent.Generic.WsRegentGeneric.Customer[] _Customers;

        /// <summary>
        /// Working set for the open bill. Each DisplayData replaces it, and every binding is then
        /// pointed at the new tables.
        /// </summary>
        private DataSet _MasterData = new DataSet();
        private DataSet _DsMain;
        /// <summary>
        /// Left-hand bill lookup. It is created in LoadThisWorkToFrame and disabled while a bill is
        /// being edited.
        /// </summary>
        LookupGridTools _FindTools;
        /// <summary>
        /// Result of CheckCustomerRight for the loaded bill, refreshed on each DisplayData. Add
        /// sets it to true because a new bill has no shops yet.
        /// </summary>
        bool HaveCustomerRight = true;

        public static AreaWorkBase MyAreaWorkBase = null;

        /// <summary>
        /// The order of these steps matters: MainConsole must be set before LoadThisWorkToFrame
        /// reads its language, and SetControlStatus touches _FindTools, which LoadThisWorkToFrame
        /// creates.
        /// </summary>
        public FormPromotions21(FormConsoleBase parentForm)
        {
            InitializeComponent();
            this.MainConsole = parentForm;
            LoadThisWorkToFrame();
            SetControlStatus(false);
        }

        /// <summary>
        /// Bill number to open at load time; an empty value starts the form blank.
        /// </summary>
        string _handleBill = "";

        /// <summary>
        /// The bill number is stored before anything else, because the Load handler reads it to
        /// open that bill.
        /// </summary>
        public FormPromotions21(FormConsoleBase parentForm, string handleBill)
        {
            _handleBill = handleBill;
            InitializeComponent();
            this.MainConsole = parentForm;
            LoadThisWorkToFrame();
            SetControlStatus(false);
        }


        #region -- Load this work to frame --

        /// <summary>
        /// Places the lookup on the left and the button tools below it. Any exception is shown
        /// through ExceptionManager rather than rethrown.
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            DevExpress.Utils.WaitDialogForm wt = null;
            try
            {
                this.Language = MainConsole.globalRegent.LanguageID;

                ClearWorkTools();

                _FindTools = new LookupGridTools(this, ModuleID);
                _FindTools.WorkType = ShopWorkType.CentringWork;
                this[ToolsPosition.Left] = _FindTools;
                // The lookup's FocusedRowChanged event is what opens the search dialog in this
                // form.
                _FindTools.FocusedRowChanged += new EventHandler<ObjectEventArgs>(LookupGridTools_FocusedRowChanged);

                this[ToolsPosition.Down] = new ShopButtonTools(this, ModuleID);

                // The cast holds because a ShopButtonTools was placed at ToolsPosition.Down on the
                // line above.
                ShopButtonTools btnTools = (ShopButtonTools)this[ToolsPosition.Down];

                btnTools.ShowExportButton = false;
                btnTools.ShowImportButton = false;
                btnTools.ShowPrintButton = false;
                btnTools.ShowBarcodeButton = false;
                // The Cancel button appears only for users who hold the "SpromoExUndoAction"
                // module right.
                btnTools.ShowCancelButton = Regent.Generic.GlobalRegent.GlobalRegentObject.RightListObject.IsHaveModuleRight("SpromoExUndoAction");
                btnTools.ShowCopyButton = true;

                LoadWorkTools();
            }
            catch (Exception ex)
            {
                // Show the error

                ExceptionManager.ShowMessage(ex.Message, Text, ex.ToString());
            }
            finally
            {
                if (wt != null) wt.Close();
                wt = null;
            }
        }
        #endregion

        /// <summary>
        /// Opens a search dialog limited to type 21. On OK it replaces the lookup's rows with the
        /// results, copying each column into the lookup's own column name and writing dates as
        /// yyyy-MM-dd text. Any other dialog result leaves the list as it was.
        /// </summary>
        private void LookupGridTools_FocusedRowChanged(object sender, ObjectEventArgs e)
        {
            FindPromo find = new FindPromo(MainConsole.globalRegent);

            find.Type = SPromoTypeID;

            if (find.ShowDialog() == DialogResult.OK)
            {
                DataTable dtFind = SPromoEx.Find(find.FilterTable);

                DataTable dt = _FindTools.DataSource;
                // The rows are cleared in place because dt is the lookup's own table; assigning it
                // back afterwards hands the filled table to the lookup.
                dt.Rows.Clear();

                foreach (DataRow row in dtFind.Rows)
                {
                    DataRow dr = dt.NewRow();

                    dr["Bill"] = row["SPromoID"];
                    dr["Posted"] = row["Posted"];
                    // Convert.ToDateTime throws on DBNull, so each result row needs SPromo_Date,
                    // TakeEffectDate and LapseDate.
                    dr["Date"] = Convert.ToDateTime(row["SPromo_Date"]).ToString("yyyy-MM-dd");
                    dr["Remark"] = row["Remark"];
                    dr["Description"] = row["Description"];
                    dr["SPromoTypeName"] = row["SPromoTypeName"];
                    dr["Cancel"] = row["Cancel"];
                    dr["TakeEffectDate"] = Convert.ToDateTime(row["TakeEffectDate"]).ToString("yyyy-MM-dd");
                    dr["LapseDate"] = Convert.ToDateTime(row["LapseDate"]).ToString("yyyy-MM-dd");
                    dt.Rows.Add(dr);
                }

                _FindTools.DataSource = dt;
            }
        }

        #region - GUI events -

        /// <summary>
        /// Loading with an empty id first gives the grids an empty set with all columns.
        /// GridSetting needs those columns, because it configures PaymentID and VipGrade without
        /// checking for a data source.
        /// </summary>
        private void FormPromotions8_Load(object sender, EventArgs e)
        {
            DisplayData("");
            GridSetting();
            ClearUI();
            SetControlStatus(false);

            // When the form was opened for a given bill, that bill is loaded and the toolbar is
            // set for browsing it.
            if (_handleBill != "")
            {
                _BillID = _handleBill;
                DisplayData(_handleBill);
                ((ShopButtonTools)this[ToolsPosition.Down]).IsPosted = _IsPosted;
                ((ShopButtonTools)this[ToolsPosition.Down]).SetButtons("NormalState");
            }
        }

        #endregion

        #region -- UI --

        /// <summary>
        /// Resets every child control, the posted and cancelled flags, and both status tags. Of
        /// _DsMain it empties only the overlap and payment-rule tables; _BillID is kept.
        /// </summary>
        private void ClearUI()
        {
            promoOptions1.Reset();
            promoMainInfo1.Reset();
            promoCustomerCondition1.Reset();
            promoGoodsCondition1.Reset();
            promoGoodsCondition2.Reset();
            showDataControl1.Reset();

            // _DsMain is null only before the first DisplayData; later calls clear the tables of
            // whichever set is loaded.
            if (_DsMain != null)
            {
                _DsMain.Tables["SPromoExOverlap"].Rows.Clear();
                _DsMain.Tables["SPromoExSpType21"].Rows.Clear();
            }

            _IsPosted = false;
            _IsCancel = false;
            txtIsPostedTag.Text = "未审核";
            txtIsPostedTag.ForeColor = Color.Blue;
            txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;
            txtIsCancelTag.Text = "未取消";
            txtIsCancelTag.ForeColor = Color.Blue;
            txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;
        }

        /// <summary>
        /// Single switch between editing and browsing. The lookup always gets the opposite of the
        /// editors, so the user cannot change bill while editing.
        /// </summary>
        private void SetControlStatus(bool enabled)
        {
            promoOptions1.Enabled = enabled;
            promoMainInfo1.Enabled = enabled;
            promoCustomerCondition1.SetControlStatus(enabled);
            promoGoodsCondition1.SetControlStatus(enabled);
            promoGoodsCondition2.SetControlStatus(enabled);
            gvPromo.OptionsBehavior.Editable = enabled;
            rdoType.Properties.ReadOnly = !enabled;

            // The overlap button depends on _BillState, not on the argument, so callers must set
            // _BillState first. It is on only in Modify state and stays off during Add.
            if (_BillState == ObjectState.Modify) { 
                btnRepeat.Enabled = true; 
            }
            else{
                btnRepeat.Enabled = false; 
            }

            _FindTools.Enabled = !enabled;

            chkDecimalRound.Enabled = enabled;
        }

        /// <summary>
        /// Validates the form, writes the master and option rows into _DsMain, checks the shop
        /// right against the customer rows, and saves a copy of the set without PaymentName. It
        /// then reloads the saved bill. It returns false, with no server call, when a check fails.
        /// </summary>
        private bool ButtionSaveMethod()
        {
            if (!CheckSaveData())
                return false;

            SetBillData(_DsMain);

            // A DataTable can belong to only one DataSet, so the customer table is copied before
            // it goes into the temporary set for the right check.
            DataTable dt = _DsMain.Tables["SPromoExCustomer"].Copy();
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);

            if (!SPromoEx.CheckCustomerRight(MainConsole.globalRegent.UserID, ds))
            {
                Regent.Common.Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
                return false;
            }

            // The removal is done on a copy so the payment grid, which is still bound to the
            // original table, keeps its PaymentName column.
            DataSet dsFull = _DsMain.Copy();
            if (dsFull.Tables.Contains("SPromoExSpType21"))
            {
                if (dsFull.Tables["SPromoExSpType21"].Columns.Contains("PaymentName"))
                {
                    dsFull.Tables["SPromoExSpType21"].Columns.Remove("PaymentName");
                }
            }
            // Add sends false and Modify sends true.
            bool MustGetNewBill = false;
            if (_BillState == ObjectState.Modify) MustGetNewBill = true; 
            
            // The server's returned number becomes the current bill and is written back into the
            // main info.
            _BillID = SPromoEx.Save(dsFull, MustGetNewBill, promoMainInfo1.SPromoID, MainConsole.globalRegent.UserID);            
            promoMainInfo1.SPromoID = _BillID;
            // Reloading shows the stored state and also refreshes HaveCustomerRight and the posted
            // and cancelled flags.
            DisplayData(_BillID);
            return true;
        }

        /// <summary>
        /// Runs its checks in order and stops at the first failure with a message. Date type 2
        /// needs at least one year, month and day row. The effect date may not be later than the
        /// lapse date, BalanceDiscount must be in (0, 1], and a priority must be set. For example,
        /// a BalanceDiscount of 1 passes, while 0 and 1.01 fail.
        /// </summary>
        private bool CheckSaveData()
        {
            if (promoMainInfo1.SpDateType == 2)
            {
                if (!GenericObject.IsHasRow(promoMainInfo1.YearDataSource))
                {
                    Regent.Common.Utility.ShowMessage("请选择促销年份", "数据检查");
                    return false;
                }

                if (!GenericObject.IsHasRow(promoMainInfo1.MonthDataSource))
                {
                    Regent.Common.Utility.ShowMessage("请选择促销月份", "数据检查");
                    return false;
                }

                if (!GenericObject.IsHasRow(promoMainInfo1.DayDataSource))
                {
                    Regent.Common.Utility.ShowMessage("请选择促销日期", "数据检查");
                    return false;
                }
            }

            if (promoMainInfo1.TakeEffectDate > promoMainInfo1.LapseDate)
            {
                Regent.Common.Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }

            if (promoMainInfo1.BalanceDiscount > 1 || promoMainInfo1.BalanceDiscount <= 0)
            {
                Regent.Common.Utility.ShowMessage("商场额计算折扣要大于0并且不能大于1", "数据检查");
                return false;
            }

            if (promoMainInfo1.Priority == "")
            {
                Regent.Common.Utility.ShowMessage("优先级必须设置", "数据检查");
                return false;
            }

            // An empty rule grid fails here without a message; a bad row shows its own message and
            // switches to the rule tab.
            if (!checkPromoMathod()) return false;

            // With no shop rows, a non-agent user may confirm a promotion for all shops; agent
            // mode always refuses. In both refusal cases the view returns to the first tab.
            if (!checkCustomer())
            {
                if (!Regent.Generic.GlobalRegent.IsAgentMode)
                {
                    if (Regent.Common.Utility.ShowMessage("没有选择促销店铺，是否按所有店铺进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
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
        /// Every live rule row needs a PaymentID, a VipGrade, and a non-zero value: BackMoneyScale
        /// when the mode index is 0, BackMoney for any other index. Example: in mode 0, a row with
        /// both IDs filled and BackMoneyScale 0 fails and switches to tab 3, the rule tab. Only
        /// zero is refused, so negative values pass.
        /// </summary>
        private bool checkPromoMathod()
        {
            DataTable dt = (DataTable)dgPromo.DataSource;

            if (!GenericObject.IsHasRow(dt)) return false;

            string strPaymentID = "";
            string strVipGrade = "";
            decimal backScale = 0;//返现比例
            decimal backAmount = 0; //返现金额

            foreach (DataRow row in dt.Rows)
            {
                // Reading fields of a row in Deleted state throws DeletedRowInaccessibleException,
                // so such rows are skipped.
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }

                strPaymentID = GenericObject.ConvertToString(row["PaymentID"]);
                strVipGrade = GenericObject.ConvertToString(row["VipGrade"]);
                backScale = GenericObject.ConvertToDecimal(row["BackMoneyScale"]);
                backAmount = GenericObject.ConvertToDecimal(row["BackMoney"]);

                if (rdoType.SelectedIndex == 0)
                {
                    if (string.IsNullOrEmpty(strPaymentID) || strVipGrade == "" || Convert.ToDecimal(backScale) == 0)
                    {
                        Regent.Common.Utility.ShowMessage("VIP等级、付款方式、返现比例", "数据检查");
                        tabControlRegent1.SelectedTabPageIndex = 3;
                        return false;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(strPaymentID) || strVipGrade == "" || Convert.ToDecimal(backAmount) == 0)
                    {
                        Regent.Common.Utility.ShowMessage("VIP等级、付款方式、返现金额", "数据检查");
                        tabControlRegent1.SelectedTabPageIndex = 3;
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// True when the customer table of the working set has at least one row.
        /// </summary>
        private bool checkCustomer()
        {
            DataTable dt = _DsMain.Tables["SPromoExCustomer"];

            if (!GenericObject.IsHasRow(dt)) return false;

            return true;
        }

        private bool checkGoodsCondition()
        {
            DataTable dt = _DsMain.Tables["SPromoExGoodsCondition"];

            if (!GenericObject.IsHasRow(dt)) return false;

            return true;
        }

        private bool checkGoodsContent()
        {
            DataTable dt = _DsMain.Tables["SPromoExGoodsContent"];

            if (!GenericObject.IsHasRow(dt)) return false;

            return true;
        }

        /// <summary>
        /// Replaces the master row with one built from the main info, and rebuilds SPromoExProp as
        /// name/value rows. There are six flags stored as "1" or "0", then BackMode, then three
        /// integers, for ten rows in total. DisplayData reads them back by these same names.
        /// </summary>
        private void SetBillData(DataSet ds)
        {
            ds.Tables["SPromoEx"].Rows.Clear();

            DataRow masterRow = ds.Tables["SPromoEx"].NewRow();

            ds.Tables["SPromoEx"].Rows.Add(masterRow);

            masterRow["SPromoID"] = promoMainInfo1.SPromoID;
            masterRow["Description"] = promoMainInfo1.Description;
            masterRow["Manual_ID"] = promoMainInfo1.Manual_ID;
            masterRow["Remark"] = promoMainInfo1.Remark;
            masterRow["SPromo_Date"] = promoMainInfo1.SPromo_Date;
            masterRow["TakeEffectDate"] = promoMainInfo1.TakeEffectDate;
            masterRow["LapseDate"] = promoMainInfo1.LapseDate;
            masterRow["SPromoTypeID"] = SPromoTypeID;
            masterRow["BalanceDiscount"] = promoMainInfo1.BalanceDiscount;
            // The channel comes from the global session, not from the loaded bill.
            masterRow["ChannelID"] = Regent.Generic.GlobalRegent.ChannelID;
            masterRow["Priority"] = promoMainInfo1.Priority;
            masterRow["Exclusive"] = promoMainInfo1.Exclusive;

            ds.Tables["SPromoExProp"].Rows.Clear();

            // Paired by position with opName below, so a new option must be added to both arrays
            // at the same index.
            bool[] op ={
                promoOptions1.CantExchange,
                promoOptions1.CantUseValueCard,
                promoOptions1.OnlyVip,
                promoOptions1.VipNotDiscount,
                promoOptions1.VipNotIntegral,
                chkDecimalRound.Checked
            };

            string[] opName ={
                "CantExchange",
                "CantUseValueCard",
                "OnlyVip",
                "VipNotDiscount",
                "VipNotIntegral",
                "DecimalRound"
            };

            for (int i = 0; i < op.Length; i++)
            {
                DataRow _dr = ds.Tables["SPromoExProp"].NewRow();

                ds.Tables["SPromoExProp"].Rows.Add(_dr);

                _dr["SPromoID"] = _BillID;
                _dr["Name"] = opName[i];
                _dr["Value"] = op[i] ? "1" : "0";
            }

            DataRow dr5 = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(dr5);
            dr5["SPromoID"] = _BillID;
            dr5["Name"] = "BackMode";
            // The radio index itself is stored (0 for ratio cash back, 1 for amount cash back),
            // and DisplayData turns it back into an int for SelectedIndex.
            dr5["Value"] = rdoType.SelectedIndex;

            // Paired by position with opName2; these are stored as plain integers.
            int[] op2 ={
                promoMainInfo1.SpDateType,                
                promoGoodsCondition1.GroupType,
                promoGoodsCondition2.GroupType
            };

            string[] opName2 ={
                "SpDateType",
                "GoodsConditionGroupType",
                "GoodsContentGroupType"
            };

            for (int i = 0; i < op2.Length; i++)
            {
                DataRow _dr = ds.Tables["SPromoExProp"].NewRow();

                ds.Tables["SPromoExProp"].Rows.Add(_dr);

                _dr["SPromoID"] = _BillID;
                _dr["Name"] = opName2[i];
                _dr["Value"] = op2[i];
            }
        }

        /// <summary>
        /// Fetches the bill by id, returns to the first tab, refreshes the shop right, and fills
        /// the main info from the first row of table 0. When that table has no row, it clears the
        /// UI instead. It then reads the options from SPromoExProp, binds the child tables,
        /// reorders two pairs of rule columns, sets the status tags and binds the overlap grid. An
        /// empty id is used at load time to get an empty, fully shaped set.
        /// </summary>
        private void DisplayData(string id)
        {
            _DsMain = SPromoEx.SelectByID(id);

            if (tabControlRegent1.SelectedTabPageIndex != 0)
            {
                tabControlRegent1.SelectedTabPageIndex = 0;
            }

            HaveCustomerRight = SPromoEx.CheckCustomerRight(MainConsole.globalRegent.UserID, id);

            // Table 0 of the returned set is taken as the master table.
            if (_DsMain.Tables[0].Rows.Count > 0)
            {
                DataRow row = _DsMain.Tables[0].Rows[0];

                string aa = GenericObject.ConvertToString(row["SPromoTypeID"]);
                promoMainInfo1.SPromoExTypeID = Regent.Common.Utility.GetSPromoExTypeByID(aa);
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

            // This replaces the type value set from the master row with the console's caption
            // text.
            promoMainInfo1.SPromoExTypeID = this.MainConsole.Text;
            promoMainInfo1.YearDataSource = _DsMain.Tables["SPromoExYear"];
            promoMainInfo1.MonthDataSource = _DsMain.Tables["SPromoExMonth"];
            promoMainInfo1.DayDataSource = _DsMain.Tables["SPromoExDay"];
            promoMainInfo1.WeekDataSource = _DsMain.Tables["SPromoExWeek"];
            promoMainInfo1.TimeDataSource = _DsMain.Tables["SPromoExTime"];
            promoMainInfo1.SpDateType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SpDateType"));
            promoOptions1.CantExchange = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantExchange"));
            promoOptions1.CantUseValueCard = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "CantUseValueCard"));
            promoOptions1.OnlyVip = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OnlyVip"));
            promoOptions1.VipNotDiscount = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotDiscount"));
            promoOptions1.VipNotIntegral = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "VipNotIntegral"));
            // Setting the index may raise rdoType_SelectedIndexChanged while the grid still shows
            // the old table, or no table on the first load.
            rdoType.SelectedIndex = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "BackMode"));
            chkDecimalRound.EditValue = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "DecimalRound"));

            promoCustomerCondition1.DataSource = _DsMain.Tables["SPromoExCustomer"];
            promoGoodsCondition1.DataSource = _DsMain.Tables["SPromoExGoodsCondition"];
            promoGoodsCondition1.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsConditionGroupType"));
            promoGoodsCondition2.DataSource = _DsMain.Tables["SPromoExGoodsContent"];
            promoGoodsCondition2.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsContentGroupType"));

            dgPromo.DataSource = _DsMain.Tables["SPromoExSpType21"];
            // Called again after binding so that column visibility matches the new table's rows
            // and the loaded mode.
            rdoType_SelectedIndexChanged(null, null);

            // Moves PaymentName to just after PaymentID in the table. For example, if PaymentID
            // sits at ordinal 2, PaymentName moves to 3.
            _DsMain.Tables["SPromoExSpType21"].Columns["PaymentName"].SetOrdinal(_DsMain.Tables["SPromoExSpType21"].Columns["PaymentID"].Ordinal + 1);
            // Moves MaxMoney to just after MinMoney in the same way.
            _DsMain.Tables["SPromoExSpType21"].Columns["MaxMoney"].SetOrdinal(_DsMain.Tables["SPromoExSpType21"].Columns["MinMoney"].Ordinal + 1);
            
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

            dgRepeat.DataSource = _DsMain.Tables["SPromoExOverlap"];
        }

        /// <summary>
        /// 表格设置
        /// </summary>
        private void GridSetting()
        {
            // Captions are set only when the grid is bound; the editors below assume the PaymentID
            // and VipGrade columns already exist.
            if (dgPromo.DataSource != null)
            {
                gvPromo.Columns["SPromoID"].Visible = false;
                gvPromo.Columns["VipGrade"].Caption = "VIP等级";
                gvPromo.Columns["PaymentID"].Caption = "付款方式编号";
                gvPromo.Columns["PaymentName"].Caption = "付款方式说明";
                gvPromo.Columns["BackMoneyScale"].Caption = "返现比例";
                gvPromo.Columns["MinMoney"].Caption = "开始金额";
                gvPromo.Columns["MaxMoney"].Caption = "结束金额";
                gvPromo.Columns["BackMoney"].Caption = "返现金额";
            }

            gvPromo.OptionsCustomization.AllowSort = false;

            #region - 付款方式 -

            // Payment combo whose items are "id：name" with a full-width colon.
            // gvPromo_ValidatingEditor splits on that same character to recover the id.
            RepositoryItemComboBox rpCombo1 = new RepositoryItemComboBox();
            rpCombo1.SelectedValueChanged += new EventHandler(ricb_SelectedValueChanged);

            gvPromo.Columns["PaymentID"].ColumnEdit = rpCombo1;

            RetailPayment[] retailPayment = wsRegentGeneric.GetRetailPaymentList();

            // If the service returns null, the combo simply has no items.
            if (retailPayment != null)
            {
                foreach (RetailPayment r_r_p in retailPayment)
                {
                    rpCombo1.Items.Add(r_r_p.PaymentId + "：" + r_r_p.PaymentName);
                }
            }

            #endregion

            #region - VIP 资料 -

            RepositoryItemLookUpEdit edittype = new RepositoryItemLookUpEdit();
            edittype.ShowFooter = false;
            edittype.ShowHeader = false;
            DataTable dt = VipGrade.SelectAll();
            // Display text is the grade, " : ", then the name, with ISNULL turning a null name
            // into empty text. For example, grade G1 with no name shows as "G1 : ".
            dt.Columns.Add("DisplayCol", typeof(System.String), "VipGrade+' : '+ISNULL(VipGradeName,'')");
            // The loop runs backwards so that removing a column does not shift the indexes still
            // to be visited; only VipGrade, VipGradeName and DisplayCol remain.
            for (int i = dt.Columns.Count - 1; i >= 0; i--)
            {
                if (dt.Columns[i].ColumnName != "VipGrade" && dt.Columns[i].ColumnName != "VipGradeName" && dt.Columns[i].ColumnName != "DisplayCol")
                {
                    dt.Columns.RemoveAt(i);
                }
            }

            edittype.DataSource = dt;
            edittype.DisplayMember = "DisplayCol";
            edittype.ValueMember = "VipGrade";
            edittype.NullText = "";
            edittype.PopulateColumns();
            edittype.Columns["VipGrade"].Visible = false;
            edittype.Columns["VipGradeName"].Visible = false;
            // Typing is disabled, so a grade can only be picked from the list; the cell stores
            // VipGrade and shows DisplayCol.
            edittype.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            gvPromo.Columns["VipGrade"].ColumnEdit = edittype;

            #endregion

            // Overlap captions are set only when that grid is bound.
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

        #endregion

        #region -- Method --

        /// <summary>
        /// Deletes the current bill on the server and confirms with a message. ButtonsClick clears
        /// the form afterwards.
        /// </summary>
        private void ButtonDeleteMethod()
        {
            SPromoEx.DeleteByID(_BillID, MainConsole.globalRegent.UserID);
            Regent.Common.Utility.ShowMessage("删除成功", "提示信息");
        }

        /// <summary>
        /// Posts the current bill on the server and confirms with a message. ButtonsClick then
        /// reloads it so the flags come from the server.
        /// </summary>
        private void ButtonPostMethod()
        {
            SPromoEx.Post(_BillID, MainConsole.globalRegent.UserID);
            Regent.Common.Utility.ShowMessage("审核成功", "提示信息");
        }

        /// <summary>
        /// Copies the loaded bill into a new bill and offers to open it.
        /// </summary>
        private void ButtonCopyMethod()
        {
            if (_BillID == string.Empty)
            {
                Regent.Common.Utility.ShowMessage("请选择需要复制的单据!", "提示");
                return;
            }

            // Copying is refused when the master row's Operator is a different user; an empty
            // Operator is allowed.
            if (_DsMain != null && _DsMain.Tables[0].Rows.Count > 0 &&
                (GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != MainConsole.globalRegent.UserID
                && GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != ""))
            {
                Regent.Common.Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
                return;
            }

            if (XtraMessageBox.Show(
                 "确认复制当前单据吗?", "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The current working set is saved as a new bill, without PaymentName as in Save;
                // the ID shown is the one Save returns.
                DataSet dsFull = _DsMain.Copy();
                if (dsFull.Tables.Contains("SPromoExSpType21") && dsFull.Tables["SPromoExSpType21"].Columns.Contains("PaymentName"))
                {
                    dsFull.Tables["SPromoExSpType21"].Columns.Remove("PaymentName");
                }
                // Passing false is the same flag value Save uses for a new bill.
                string billID = SPromoEx.Save(dsFull, false, promoMainInfo1.SPromoID, MainConsole.globalRegent.UserID);

                if (XtraMessageBox.Show(
                    string.Format("生成单据[{0}],是否定位该单？", billID), "询问", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    _BillID = billID;
                    DisplayData(billID);
                    ((ShopButtonTools)this[ToolsPosition.Down]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.Down]).SetButtons("NormalState");
                }
            }
        }

        /// <summary>
        /// Cancels the current bill on the server, shows a message, and writes an operation log
        /// entry that carries the bill number.
        /// </summary>
        private void ButtonCancelMethod()
        {
            SPromoEx.Cancel(_BillID, MainConsole.globalRegent.UserID);
            Regent.Common.Utility.ShowMessage("取消成功", "提示信息");

            Torvoza.Eip.BusinessCommon.RecordOperateLogData(0, "RentaNor.dll", "消费折现(仅限会员使用)", "取消", _BillID, "");
        }
        #endregion

        #region - 货品Toolstrip按钮事件 -

        /// <summary>
        /// Runs the base handler first, then acts on the button name. It returns false when the
        /// user declines a confirmation, a shop-right check fails or Save fails, and true in every
        /// other case, including unknown names.
        /// </summary>
        public override bool ButtonsClick(ButtonRegent button, System.EventArgs e)
        {
            bool Ret_Flag = true;

            base.ButtonsClick(button, e);

            switch (button.ButtonName)
            {
                case "Display":
                    _BillState = ObjectState.Display;
                    // For Display, the event args carry the chosen bill number in ObjectRegent.
                    _BillID = (string)((ObjectEventArgs)e).ObjectRegent;
                    DisplayData(_BillID);
                    ((ShopButtonTools)this[ToolsPosition.Down]).IsPosted = _IsPosted;
                    ((ShopButtonTools)this[ToolsPosition.Down]).IsCancel = _IsCancel;
                    ((ShopButtonTools)this[ToolsPosition.Down]).SetButtons("NormalState");
                    SetControlStatus(false);
                    break;

                case "Add":
                    _BillState = ObjectState.AddNew;
                    ((ShopButtonTools)this[ToolsPosition.Down]).IsReset = false;
                    // Enabling first means btnRepeat stays off, since _BillState is already
                    // AddNew.
                    SetControlStatus(true);
                    ClearUI();
                    // A new number with prefix "S" for SPromoEx.SPromoID is drawn as soon as Add
                    // is pressed, before anything is saved.
                    _BillID = Torvoza.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "");
                    promoMainInfo1.SPromoID = _BillID;
                    promoMainInfo1.SPromoExTypeID = Regent.Common.Utility.GetSPromoExTypeByID(SPromoTypeID);
                    HaveCustomerRight = true;
                    break;

                case "Modify":
                    _BillState = ObjectState.Modify;
                    // _BillState is set to Modify before this call, which is what turns btnRepeat
                    // on.
                    SetControlStatus(true);
                    ((ShopButtonTools)this[ToolsPosition.Down]).IsReset = false;
                    break;

                case "Delete":
                    if (XtraMessageBox.Show(
                         "请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                         MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // The shop right is checked only after the user has confirmed.
                        if (!HaveCustomerRight)
                        {
                            Regent.Common.Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                            return false;
                        }

                        ((ShopButtonTools)this[ToolsPosition.Down]).IsReset = true;

                        ((BillOperateEventArgs)e).BillID = _BillID;

                        // The bill number is also passed back through the BillOperateEventArgs
                        // before the server delete.
                        ButtonDeleteMethod();
                        ClearUI();
                    }
                    else
                    {
                        Ret_Flag = false;
                    }

                    break;

                case "Post":
                    if (XtraMessageBox.Show(
                        "请确认是否审核", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Regent.Common.Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                            return false;
                        }
                        ButtonPostMethod();
                        // The tag is set here, and DisplayData then sets it again from the
                        // server's Posted flag.
                        txtIsPostedTag.Text = "审核";
                        txtIsPostedTag.ForeColor = Color.Red;
                        txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;
                        DisplayData(_BillID);
                        ((ShopButtonTools)this[ToolsPosition.Down]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Down]).SetButtons("NormalState");
                    }
                    else
                    {
                        Ret_Flag = false;
                    }

                    break;

                case "Save":
                    Ret_Flag = ButtionSaveMethod();
                    if (Ret_Flag)
                    {
                        XtraMessageBox.Show(
                              "保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // The state returns to Display before SetControlStatus, so btnRepeat is
                        // turned off.
                        _BillState = ObjectState.Display;
                        SetControlStatus(false);
                        ((ShopButtonTools)this[ToolsPosition.Down]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Down]).SetButtons("NormalState");
                    }
                    break;

                case "Reset":

                    if (XtraMessageBox.Show(
                         "请确认是否撤消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                         MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        _BillState = ObjectState.Display;
                        ((ShopButtonTools)this[ToolsPosition.Down]).IsReset = true;
                        // Reloads the number shown in the main info. When the server returns no
                        // master row, as for an unsaved Add, DisplayData clears the form.
                        DisplayData(promoMainInfo1.SPromoID);
                        SetControlStatus(false);
                    }
                    else
                    {
                        Ret_Flag = false;
                    }

                    break;

                case "Print":
                    break;

                case "Cancel":
                    if (XtraMessageBox.Show(
                        "请确认是否取消", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Regent.Common.Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                            return false;
                        }
                        // After the reload, the tag is forced to show the cancelled state.
                        ButtonCancelMethod();
                        DisplayData(_BillID);
                        ((ShopButtonTools)this[ToolsPosition.Down]).IsPosted = _IsPosted;
                        ((ShopButtonTools)this[ToolsPosition.Down]).IsCancel = _IsCancel;
                        ((ShopButtonTools)this[ToolsPosition.Down]).SetButtons("NormalState");
                        txtIsCancelTag.Text = "取消";
                        txtIsCancelTag.ForeColor = Color.Red;
                        txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
                    }
                    break;

                case "Close":
                    // Closes the console that hosts this work area.
                    this.MainConsole.Close();
                    break;

                case "Copy":
                    ButtonCopyMethod();
                    break;

                default:
                    break;
            }

            return Ret_Flag;
        }

        #endregion

        #region - 货品Form级按键事件 -

        /// <summary>
        /// Leaves every console key unhandled, so this form adds no keyboard shortcuts of its own.
        /// </summary>
        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            e.Handled = false;
        }
        #endregion

        #region - 判断单元格员计数是否重复 -

        /// <summary>
        /// While the grid is editable, Down on the last row, or on an empty grid, commits the open
        /// editor and starts a new row. For example, with three rows the focused handle 2 equals
        /// RowCount - 1, so a fourth row is added. Delete asks for confirmation, then removes the
        /// focused row.
        /// </summary>
        private void gvPromo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                if (gvPromo.OptionsBehavior.Editable && (gvPromo.FocusedRowHandle == (gvPromo.RowCount - 1) || gvPromo.RowCount == 0))
                {
                    // The pending cell value is committed before AddNewRow moves focus to the new
                    // row.
                    gvPromo.PostEditor();
                    gvPromo.AddNewRow();
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                if (gvPromo.RowCount == 0)
                {
                    return;
                }
                if (!gvPromo.OptionsBehavior.Editable)
                {
                    return;
                }
                if (XtraMessageBox.Show(
                    "请确认是否删除", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    gvPromo.DeleteRow(gvPromo.FocusedRowHandle);
                }

            }
        }


        /// <summary>
        /// Puts 0 in ConditionQuantity, Surcharge and Price of each new row.
        /// </summary>
        private void gvPromo_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            gvPromo.SetRowCellValue(e.RowHandle, "ConditionQuantity", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "Surcharge", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "Price", 0);
        }


        /// <summary>
        /// Handles every edited cell. It skips values already marked invalid, then rejects an
        /// edited value that IsExistsSameRecord finds in ConditionQuantity. For the PaymentID
        /// column it resolves the entered text against the payment list and fills both the ID and
        /// the name cells.
        /// </summary>
        private void gvPromo_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (!e.Valid)
            {
                return;
            }

            string cellValue = Convert.ToString(e.Value);

            // The check is made against ConditionQuantity whichever column is being edited.
            bool flag = Regent.Common.Utility.IsExistsSameRecord(dgPromo, gvPromo, "ConditionQuantity", cellValue);

            if (flag)
            {
                e.Valid = false;
                e.ErrorText = "数量(条件)不能重复,请检查！";
            }
            else if (gvPromo.FocusedColumn.FieldName == "PaymentID")
            {
                // An empty PaymentID is accepted here; checkPromoMathod rejects it later at save
                // time.
                if (gvPromo.EditingValue.ToString().Trim() != "")
                {
                    bool mark = false;
                    // Takes the text before the full-width colon, so "01：Cash" gives "01", and a
                    // bare "01" also gives "01".
                    string StrID = gvPromo.EditingValue.ToString().Trim().Split('：')[0].Trim();
                    string paymentId = "";
                    string paymentName = "";
                    RetailPayment[] retailPayment = wsRegentGeneric.GetRetailPaymentList();
                    foreach (RetailPayment r_r_p in retailPayment)
                    {
                        if (StrID == r_r_p.PaymentId.ToString().Trim())
                        {
                            paymentId = r_r_p.PaymentId.ToString();
                            paymentName = r_r_p.PaymentName.ToString();
                            mark = true;
                            break;
                        }
                    }

                    // An ID that is not in the list keeps the editor open with this error.
                    if (!mark)
                    {
                        e.ErrorText = "没有此付款方式";
                        e.Valid = false;
                    }
                    else
                    {
                        gvPromo.SetRowCellValue(gvPromo.FocusedRowHandle, "PaymentID", paymentId);
                        gvPromo.SetRowCellValue(gvPromo.FocusedRowHandle, "PaymentName", paymentName);
                        // The cell then stores only the ID, not the "id：name" text that was
                        // picked.
                        e.Value = StrID;
                    }

                }
            }
        }

        #endregion

        #region - 叠加  -

        /// <summary>
        /// Opens the overlap dialog with the current bill number and the overlap table that
        /// dgRepeat also shows. The button is enabled only in Modify state.
        /// </summary>
        private void btnRepeat_Click(object sender, EventArgs e)
        {
            FormGetOverlap f = new FormGetOverlap(promoMainInfo1.SPromoID, _DsMain.Tables["SPromoExOverlap"]);

            f.ShowDialog();
        }
        #endregion

        #region -- 优惠方式类型 --
        
        /// <summary>
        /// Mode 0 shows only the ratio column; any other mode shows the start amount, end amount
        /// and cash-back amount instead. DisplayData calls this with null arguments, and it returns
        /// at once when the grid has no data source, because the column lookups need a bound table.
        /// </summary>
        private void rdoType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dgPromo.DataSource == null) return;

            if (rdoType.SelectedIndex == 0)
            {
                gvPromo.Columns["MinMoney"].Visible = false;
                gvPromo.Columns["MaxMoney"].Visible = false;
                gvPromo.Columns["BackMoney"].Visible = false;
                gvPromo.Columns["BackMoneyScale"].Visible = true;
            }
            else
            {
                gvPromo.Columns["BackMoneyScale"].Visible = false;
                gvPromo.Columns["MinMoney"].Visible = true;
                gvPromo.Columns["MaxMoney"].Visible = true;
                gvPromo.Columns["BackMoney"].Visible = true;
            }
        }        
        #endregion

        #region -- TabControl --

        /// <summary>
        /// Only the rule tab is guarded; without the shop right, switching to it is cancelled with
        /// a message.
        /// </summary>
        private void tabControlRegent1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (e.Page.Equals(tabPromo))
            {
                if (!HaveCustomerRight)
                {
                    Regent.Common.Utility.ShowMessage("店铺权限不足，不允许查看!", "提示");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// True between a left-button press and release on the tab control, which marks a drag in
        /// progress.
        /// </summary>
        bool IsRestSize = false;

        /// <summary>
        /// Y position of the press, in the tab control's own coordinates.
        /// </summary>
        int y;

        /// <summary>
        /// Starts a drag and remembers where it began.
        /// </summary>
        private void tabControlRegent1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IsRestSize = true;
                y = e.Y;
            }
        }

        /// <summary>
        /// Dragging up grows the height and moves the top up by the same distance, so the bottom
        /// edge stays in place; dragging down does the reverse. A step is applied only if the
        /// height stays above 25 and the top stays below 50. Example: height 225, top 258, press at
        /// y 10 and move to 4 gives height 231 and top 252.
        /// </summary>
        private void tabControlRegent1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && IsRestSize)
            {
                if ((tabControlRegent1.Height + (y - e.Y) > 25) && (tabControlRegent1.Location.Y + (e.Y - y) > 50))
                {
                    tabControlRegent1.Height = tabControlRegent1.Height + y - e.Y;
                    tabControlRegent1.Location.Offset(0, e.Y - y);
                    // The new location also sets X to 0.
                    tabControlRegent1.Location = new Point(0, tabControlRegent1.Location.Y + e.Y - y);
                }

                // The anchor stays at the press point, because the control moves with the cursor
                // and the cursor stays at that point relative to the control.
            }
        }

        /// <summary>
        /// Ends the drag on left-button release.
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
