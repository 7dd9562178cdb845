/*
 * Edits and manages type "16" special promotions, where each row pairs a VIP grade with a points
 * multiple. DisplayData loads a whole bill into the shared DataSet _DsMain through
 * SPromoEx.SelectByID and binds its tables straight to the child controls and grids, so grid edits
 * land in _DsMain. Toolbar clicks arrive in ButtonsClick, which switches _BillState and
 * editability. Save runs CheckSaveData, then SetBillData, a shop-right check and SPromoEx.Save,
 * and reloads the result. Construction must build the toolbars before SetControlStatus, and Load
 * must bind data before GridSetting reads grid columns.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Dorvitec.Generic;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using System.Drawing;
using Dorvitec.Windows;
using Dorvitec.Common;
using Dorvitec.Generic.WsDorvitecGeneric;

namespace RentaNor
{
    public partial class FormPromotions16 : AreaWorkBase
    {
        /// <summary>
        /// ID of the bill on screen; it is empty until a bill is shown, added or opened through the
        /// second constructor. Prop rows, Delete, Post and Cancel use it, and Copy refuses to run
        /// while it is empty.
        /// </summary>
        private string _BillID = "";

        /// <summary>
        /// Key passed to both toolbars when they are created in LoadThisWorkToFrame.
        /// </summary>
        private const string ModuleID = "SpromoVipIntegralTimes";
        /// <summary>
        /// Written into the SPromoEx header row on save, used to filter the search dialog, and used
        /// to look up the type text on Add.
        /// </summary>
        private const string SPromoTypeID = "16";

        private WebServiceDorvitecGeneric wsDorvitecGeneric = new WebServiceDorvitecGeneric();

        public static AreaWorkBase MyAreaWorkBase = null;
        /// <summary>
        /// Posted and cancelled flags of the loaded bill. DisplayData sets them from the header row
        /// and ClearUI resets them. They are pushed to the bottom toolbar so it can pick its button
        /// set.
        /// </summary>
        private bool _IsPosted = false;
        private bool _IsCancel = false;

        private DataSet _MasterData = new DataSet();

        private Dorvitec.Generic.WsDorvitecGeneric.Customer[] _Customers = null;
        /// <summary>
        /// Top lookup toolbar. SetControlStatus enables it only while the form is read-only, so the
        /// user cannot switch bills in the middle of an edit.
        /// </summary>
        private LookupGridTools _FindTools;
        /// <summary>
        /// The whole bill as returned by SelectByID. Every DisplayData call replaces it, and the
        /// controls bind to its tables by reference. It is null only before the first DisplayData
        /// call, which is why ClearUI checks it.
        /// </summary>
        private DataSet _DsMain = null;

        /// <summary>
        /// Result of the server shop-right check for the loaded bill. It gates Delete, Post, Cancel
        /// and opening the promotion-method tab. Add sets it back to true for a new bill.
        /// </summary>
        private bool HaveCustomerRight = true;

        /// <summary>
        /// Bill ID given to the second constructor. The Load handler shows it once after its
        /// initial setup.
        /// </summary>
        private string _handleBill = "";

        /// <summary>
        /// Order matters here: LoadThisWorkToFrame creates _FindTools, and SetControlStatus
        /// dereferences it, so the call to SetControlStatus has to come last.
        /// </summary>
        public FormPromotions16(FormConsoleBase parentForm)
        {
            this.InitializeComponent();
            this.MainConsole = parentForm;
            LoadThisWorkToFrame();
            this.SetControlStatus(false);
        }

        public FormPromotions16(FormConsoleBase parentForm,string handleBill)
        {
            // Stored before anything else so the Load handler can open this bill after the
            // empty-bill setup.
            this._handleBill = handleBill;
            this.InitializeComponent();
            this.MainConsole = parentForm;
            LoadThisWorkToFrame();
            this.SetControlStatus(false);
        }

        #region 重载基类事件

        /// <summary>
        /// Installs the top search toolbar and the bottom button toolbar, then hides export,
        /// import, print and barcode. Cancel is shown only when the user holds the
        /// "SpromoExUndoAction" module right. Exceptions are shown to the user and not rethrown, so
        /// the constructor carries on afterwards.
        /// </summary>
        private void LoadThisWorkToFrame()
        {
            DevExpress.Utils.WaitDialogForm dlg = null;
            try
            {
                this.Language = this.MainConsole.globalDorvitec.LanguageID;
           
                this.ClearWorkTools();

                this._FindTools = new LookupGridTools(this, ModuleID);
                this._FindTools.WorkType = ShopWorkType.WorkShopSpecialPromotion;
                this[ToolsPosition.ToolsTop] = this._FindTools;
                // Focusing a row in the lookup toolbar opens the search dialog in
                // LookupGridTools_FocusedRowChanged.
                this._FindTools.FocusedRowChanged += new EventHandler<Dorvitec.Generic.ObjectEventArgs>(LookupGridTools_FocusedRowChanged);

                this[ToolsPosition.ToolsBottom] = new Dorvitec.Pos.ShopButtonTools(this,ModuleID);

                // The indexer hands back the instance assigned just above, so this cast to
                // ShopButtonTools holds.
                Dorvitec.Pos.ShopButtonTools shopButtons = (Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.ToolsBottom];
                shopButtons.ShowExportButton = false;
                shopButtons.ShowImportButton = false;
                shopButtons.ShowPrintButton = false;
                shopButtons.ShowBarcodeButton = false;
                shopButtons.ShowCancelButton = Dorvitec.Generic.GlobalDorvitec.GlobalDorvitecObject.RightListObject.IsHaveModuleRight("SpromoExUndoAction");
                shopButtons.ShowCopyButton = true;

                // Runs after both toolbar slots are filled.
                this.LoadWorkTools();
            }
            catch (Exception E)
            {
                Dorvitec.Common.ExceptionManager.ShowMessage(E.Message, this.Text, E.ToString());
            }
            finally
            {
                if (dlg != null)
                    dlg.Close();
                dlg = null;
            }
        }

        /// <summary>
        /// Shows FindPromo restricted to this promotion type. On OK it runs SPromoEx.Find with the
        /// dialog's filter table and rebuilds the lookup list from the result. If the dialog is
        /// dismissed any other way, the list is left unchanged. A DBNull in any of the three date
        /// columns makes Convert.ToDateTime throw.
        /// </summary>
        private void LookupGridTools_FocusedRowChanged(object sender, ObjectEventArgs e)
        {
            FindPromo window = new FindPromo(this.MainConsole.globalDorvitec);
            window.Type = SPromoTypeID;
            if (window.ShowDialog() == DialogResult.OK)
            {
                DataTable dtResult = Torvoza.Fgs.Agent.SPromoEx.Find(window.FilterTable);

                DataTable dtFind = _FindTools.DataSource;
                // The existing table is emptied in place, so each search replaces the list rather
                // than appending to it.
                dtFind.Rows.Clear();
                foreach (DataRow dr in dtResult.Rows)
                {
                    DataRow drN = dtFind.NewRow();
                    drN["Bill"] = dr["SPromoID"];
                    drN["Posted"] = dr["Posted"];
                    // Dates are stored as "yyyy-MM-dd" text. For example, a SPromo_Date of midday
                    // on the 5th of March of some year becomes "YYYY-03-05" with the time dropped.
                    drN["Date"] = Convert.ToDateTime(dr["SPromo_Date"]).ToString("yyyy-MM-dd");
                    drN["Remark"] = dr["Remark"];
                    drN["Description"] = dr["Description"];
                    drN["SPromoTypeName"] = dr["SPromoTypeName"];
                    drN["Cancel"] = dr["Cancel"];
                    drN["TakeEffectDate"] = Convert.ToDateTime(dr["TakeEffectDate"]).ToString("yyyy-MM-dd");
                    drN["LapseDate"] = Convert.ToDateTime(dr["LapseDate"]).ToString("yyyy-MM-dd");
                    dtFind.Rows.Add(drN);
                }
                // Assigning the same table back makes the toolbar pick up the rebuilt rows.
                _FindTools.DataSource = dtFind;
            }
        }

        /// <summary>
        /// DisplayData("") loads an empty bill first so that _DsMain exists and dgPromo and
        /// dgRepeat are bound. GridSetting needs this because it reads gvPromo.Columns["VipGrade"]
        /// without a null check. The handler then clears the UI and locks it; if a bill ID was
        /// passed in, that bill is displayed and the toolbar is synced.
        /// </summary>
        private void FormPromotions8_Load(object sender, EventArgs e)
        {
            DisplayData("");
            
            this.GridSetting();
            this.ClearUI();
            this.SetControlStatus(false);

            if (_handleBill != "")
            {
                this._BillID = _handleBill;
                // Replaces the empty _DsMain with the requested bill. The bottom toolbar then
                // receives its posted flag and the normal button set.
                DisplayData(_handleBill);
                ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.ToolsBottom]).IsPosted = _IsPosted;
                ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.ToolsBottom]).SetButtons("NormalState");
            }
        }

        /// <summary>
        /// Resets the child controls, the option boxes and the status tags. In _DsMain only the
        /// overlap and type-16 tables are emptied; the other tables keep their rows.
        /// </summary>
        private void ClearUI()
        {
            this.promoMainInfo1.Reset();
            this.promoCustomerCondition1.Reset();
            this.promoGoodsCondition2.Reset();
            this.showDataControl1.Reset();
            this.chkManualOption.Checked = false;

            // Rows.Clear removes the rows outright. Because dgPromo and dgRepeat are bound to
            // these same tables, both grids empty at once.
            if (this._DsMain != null)
            {
                this._DsMain.Tables["SPromoExOverlap"].Rows.Clear();
                this._DsMain.Tables["SPromoExSpType16"].Rows.Clear();
            }

            this._IsPosted = false;
            this._IsCancel = false;
            this.txtIsPostedTag.Text = "未审核";
            this.txtIsPostedTag.ForeColor = Color.Blue;
            this.txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;

            this.txtIsCancelTag.Text = "未取消";
            this.txtIsCancelTag.ForeColor = Color.Blue;
            this.txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;

            // Order does not matter here, because the CheckedChanged handlers act only when a box
            // becomes checked.
            this.chkBirthMonth.Checked = false;
            this.chkBirthday.Checked = false;
            this.chkOverlayAll.Checked = false;
            this.chkSuperposeDiscountTicket.Checked = false;
            // A value of 1 matches the default the designer gives spinBillCount.
            this.spinBillCount.Value = 1;
        }

        /// <summary>
        /// Sets every input to the requested editability and gives the find toolbar the opposite.
        /// btnRepeat ignores the argument and follows _BillState. It is enabled only in Modify, so
        /// it stays off in Add and in read-only views, where state is New.
        /// </summary>
        private void SetControlStatus(bool enabled)
        {
            this.promoMainInfo1.Enabled = enabled;
            this.promoGoodsCondition2.SetControlStatus(enabled);
            this.promoCustomerCondition1.SetControlStatus(enabled);
            this.gvPromo.OptionsBehavior.Editable = enabled;
            this.chkManualOption.Enabled = enabled;

            if (this._BillState == Dorvitec.Generic.WsDorvitecModule.ObjectState.Modify)
            {
                this.btnRepeat.Enabled = true;
            }
            else
            {
                this.btnRepeat.Enabled = false;
            }

            // The find toolbar is locked while editing, so the loaded bill cannot change under
            // unsaved edits.
            this._FindTools.Enabled = !enabled;
            this.chkBirthday.Enabled = enabled;
            this.chkBirthMonth.Enabled = enabled;
            this.chkOverlayAll.Enabled = enabled;
            this.chkSuperposeDiscountTicket.Enabled = enabled;
            this.spinBillCount.Enabled = enabled;
        }
        #endregion

        #region 业务逻辑
        /// <summary>
        /// Save pipeline. Validation may prompt the user and returns false without changes.
        /// SetBillData then writes the header and option rows into _DsMain. The server checks the
        /// user's rights to every chosen shop. A copy of the bill is saved as an update only in
        /// Modify state, and the returned ID is reloaded, so the form always ends up showing what
        /// the server stored.
        /// </summary>
        private bool ButtionSaveMethod()
        {
            if (!this.CheckSaveData())
                return false;
            this.SetBillData(this._DsMain);

            // Copy is needed because a DataTable can belong to only one DataSet, and this one
            // already belongs to _DsMain.
            DataTable dtCustomer = this._DsMain.Tables["SPromoExCustomer"].Copy();
            DataSet dsCheck = new DataSet();
            dsCheck.Tables.Add(dtCustomer);
            if (!Torvoza.Fgs.Agent.SPromoEx.CheckCustomerRight(MainConsole.globalDorvitec.UserID, dsCheck))
            {
                // A refusal here returns false after SetBillData has already rewritten the header
                // and prop rows in _DsMain.
                Dorvitec.Common.Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
                return false;
            }

            // Columns are removed from a copy so the bound grid keeps its PaymentName column.
            DataSet ds = this._DsMain.Copy();
            if (ds.Tables.Contains("SPromoExSpType16"))
            {
                if (ds.Tables["SPromoExSpType16"].Columns.Contains("PaymentName"))
                {
                    ds.Tables["SPromoExSpType16"].Columns.Remove("PaymentName");
                }
            }
            bool isUpdate = false;
            // Add leaves isUpdate false, so a new bill is inserted under the number reserved by
            // GetNewBillNo.
            if (this._BillState == Dorvitec.Generic.WsDorvitecModule.ObjectState.Modify)
            {
                isUpdate = true;
            }
            // The server returns the stored bill ID. DisplayData then replaces _DsMain and rebinds
            // every control from it.
            this._BillID = Torvoza.Fgs.Agent.SPromoEx.Save(ds, isUpdate, this.promoMainInfo1.SPromoID, this.MainConsole.globalDorvitec.UserID);
            this.promoMainInfo1.SPromoID = this._BillID;
            this.DisplayData(this._BillID);
            return true;
        }

        /// <summary>
        /// Runs ordered checks and stops at the first failure with a message. The checks are: date
        /// lists when SpDateType is 2, effective date not after lapse date, BalanceDiscount range,
        /// a non-empty Priority, valid grade rows, shops and goods content. Answering Yes to the
        /// shop or goods prompt accepts an empty table as it is, and nothing is filled in.
        /// </summary>
        private bool CheckSaveData()
        {
            // Only date type 2 requires explicit year, month and day lists; other types skip these
            // three checks.
            if (this.promoMainInfo1.SpDateType == 2)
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

            // Equal dates pass; only an effective date later than the lapse date is rejected.
            if (this.promoMainInfo1.TakeEffectDate > this.promoMainInfo1.LapseDate)
            {
                Dorvitec.Common.Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }

            // The valid range is 0 < d <= 1. For example, 0.85 and 1 pass, while 0 and 1.2 fail.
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

            if (!checkPromoMathod())
            {
                Dorvitec.Common.Utility.ShowMessage("VIP等级，积分倍数", "数据检查");
                // Index 2 is the promotion-method page, where the grade grid sits.
                this.tabControlDorvitec1.SelectedTabPageIndex = 2;
                return false;
            }

            if (!checkCustomer())
            {
                // Outside agent mode the user may save with no shops after confirming. In agent
                // mode at least one shop is required.
                if (!Dorvitec.Generic.GlobalDorvitec.IsAgentMode)
                {
                    if (Dorvitec.Common.Utility.ShowMessage("没有选择促销店铺，是否按所有店铺进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                      == DialogResult.No)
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

            if (!checkGoodsContent())
            {
                if (Dorvitec.Common.Utility.ShowMessage("没有选择促销货品内容，是否按所有货品内容促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.No)
                {
                    this.tabControlDorvitec1.SelectedTabPageIndex = 2;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Fails when the grade table has no rows. Deleted rows are skipped, because reading a
        /// field of a Deleted DataRow throws. Any other row fails if its VipGrade is empty or its
        /// Multiple is zero. Only zero is rejected and the sign is not checked. A row added by
        /// InitNewRow starts with Multiple 0 and blocks saving until it is filled in.
        /// </summary>
        private bool checkPromoMathod()
        {
            DataTable dtPromo = (DataTable)this.dgPromo.DataSource;
            if (!GenericObject.IsHasRow(dtPromo))
            {
                return false;
            }

            string vipGrade = "";
            decimal multiple = 0;
            foreach (DataRow drRow in dtPromo.Rows)
            {
                if (drRow.RowState == DataRowState.Deleted)
                    continue;
                vipGrade = GenericObject.ConvertToString(drRow["VipGrade"]);
                multiple = GenericObject.ConvertToDecimal(drRow["Multiple"]);
                if (vipGrade == "" || multiple == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when the SPromoExCustomer table of _DsMain has rows according to
        /// GenericObject.IsHasRow.
        /// </summary>
        private bool checkCustomer()
        {
            DataTable dtCustomer = this._DsMain.Tables["SPromoExCustomer"];
            if (!GenericObject.IsHasRow(dtCustomer))
            {
                return false;
            }
            return true;
        }

        private bool checkGoodsCondition()
        {
            DataTable dtGoodsCondition = this._DsMain.Tables["SPromoExGoodsCondition"];
            if (!GenericObject.IsHasRow(dtGoodsCondition))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same test applied to the goods content table, which promoGoodsCondition2 is bound to.
        /// </summary>
        private bool checkGoodsContent()
        {
            DataTable dtGoodsContent = this._DsMain.Tables["SPromoExGoodsContent"];
            if (!GenericObject.IsHasRow(dtGoodsContent))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the single SPromoEx header row from promoMainInfo1 and rebuilds SPromoExProp as
        /// name/value rows. Clearing the table first means repeated saves never pile up duplicate
        /// rows. The grade table is not touched here, because the grid already edits it in place.
        /// </summary>
        private void SetBillData(DataSet ds)
        {
            ds.Tables["SPromoEx"].Rows.Clear();
            DataRow drNew = ds.Tables["SPromoEx"].NewRow();
            ds.Tables["SPromoEx"].Rows.Add(drNew);
            drNew["SPromoID"] = this.promoMainInfo1.SPromoID;
            drNew["Description"] = this.promoMainInfo1.Description;
            drNew["Manual_ID"] = this.promoMainInfo1.Manual_ID;
            drNew["Remark"] = this.promoMainInfo1.Remark;
            drNew["SPromo_Date"] = this.promoMainInfo1.SPromo_Date;
            drNew["TakeEffectDate"] = this.promoMainInfo1.TakeEffectDate;
            drNew["LapseDate"] = this.promoMainInfo1.LapseDate;
            drNew["BalanceDiscount"] = this.promoMainInfo1.BalanceDiscount;
            drNew["SPromoTypeID"] = SPromoTypeID;
            drNew["ChannelID"] = GlobalDorvitec.ChannelID;
            drNew["Priority"] = this.promoMainInfo1.Priority;
            drNew["Exclusive"] = this.promoMainInfo1.Exclusive;

            ds.Tables["SPromoExProp"].Rows.Clear();
            // This array and propName run in parallel, so index i pairs a value with its name. For
            // example, SpDateType 2, group 1, OverlayAll checked and the other two unchecked give
            // SpDateType=2, GoodsContentGroupType=1, OverlayAll=1, SuperposeDiscountTicket=0,
            // IsManual=0.
            int[] iPropValue = new int[] { this.promoMainInfo1.SpDateType, this.promoGoodsCondition2.GroupType,
                Convert.ToInt32(this.chkOverlayAll.Checked),Convert.ToInt16(this.chkSuperposeDiscountTicket.Checked),
                Convert.ToInt32(this.chkManualOption.Checked)};
            string[] propName = new string[] { "SpDateType", "GoodsContentGroupType", "OverlayAll", "SuperposeDiscountTicket", "IsManual" };
            for (int i = 0; i < iPropValue.Length; i++)
            {
                DataRow drPropNew = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(drPropNew);
                drPropNew["SPromoID"] = this._BillID;
                drPropNew["Name"] = propName[i];
                drPropNew["Value"] = iPropValue[i];
            }

            // BirthdayType is stored as text: "day" takes precedence over "month", and "" means
            // neither box is checked. DisplayData reads it back with the same three cases.
            DataRow drOption = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(drOption);
            drOption["SPromoID"] = this._BillID;
            drOption["Name"] = "BirthdayType";
            string birthType = "";
            if (this.chkBirthday.Checked)
                birthType = "day";
            else if (this.chkBirthMonth.Checked)
                birthType = "month";
            drOption["Value"] = birthType;

            drOption = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(drOption);
            drOption["SPromoID"] = this._BillID;
            drOption["Name"] = "BillCount";
            // The spin editor's decimal value is stored directly as the bill count.
            drOption["Value"] = this.spinBillCount.Value;
        }

        /// <summary>
        /// Loads bill id into a fresh _DsMain. An id of "" yields an empty bill that still carries
        /// the table schema. The method forces the first tab and rechecks shop rights. It fills
        /// header fields from row 0 of the first table, or calls ClearUI when that table is empty.
        /// It then always rebinds the date lists, the option boxes read from SPromoExProp, the shop
        /// and goods controls, both grids and the status tags.
        /// </summary>
        private void DisplayData(string id)
        {
            this._DsMain = Torvoza.Fgs.Agent.SPromoEx.SelectByID(id);
            // Switching to page 0 is never cancelled, because SelectedPageChanging only blocks
            // tabPromo.
            if (this.tabControlDorvitec1.SelectedTabPageIndex != 0)
            {
                this.tabControlDorvitec1.SelectedTabPageIndex = 0;
            }

            // 检查店铺权限
            this.HaveCustomerRight = Torvoza.Fgs.Agent.SPromoEx.CheckCustomerRight(this.MainConsole.globalDorvitec.UserID, id);

            // If the first table has no row, the bill does not exist and the form is cleared
            // instead.
            if (this._DsMain.Tables[0].Rows.Count > 0)
            {
                DataRow dr = this._DsMain.Tables[0].Rows[0];
                string sPromoTypeID = GenericObject.ConvertToString(dr["SPromoTypeID"]);
                this.promoMainInfo1.SPromoExTypeID = Dorvitec.Common.Utility.GetSPromoExTypeByID(sPromoTypeID);
                this.promoMainInfo1.SPromoID = GenericObject.ConvertToString(dr["SPromoID"]);
                this.promoMainInfo1.Description = GenericObject.ConvertToString(dr["Description"]);
                this.promoMainInfo1.Manual_ID = GenericObject.ConvertToString(dr["Manual_ID"]);
                this.promoMainInfo1.Remark = GenericObject.ConvertToString(dr["Remark"]);
                this.promoMainInfo1.SPromo_Date = Convert.ToDateTime(dr["SPromo_Date"]);
                this.promoMainInfo1.TakeEffectDate = Convert.ToDateTime(dr["TakeEffectDate"]);
                this.promoMainInfo1.LapseDate = Convert.ToDateTime(dr["LapseDate"]);
                this.promoMainInfo1.Exclusive = GenericObject.ConvertToBoolean(dr["Exclusive"]);
                this.promoMainInfo1.Priority = GenericObject.ConvertToString(dr["Priority"]);
                this.promoMainInfo1.BalanceDiscount = GenericObject.ConvertToDecimal(dr["BalanceDiscount"]);
                this._IsPosted = GenericObject.ConvertToBoolean(dr["Posted"]);
                this._IsCancel = GenericObject.ConvertToBoolean(dr["Cancel"]);
                Utility.ShowOperator(this.showDataControl1, dr);
            }
            else
            {
                this.ClearUI();
            }

            // Runs in both branches and replaces the type text set from the header row with the
            // host console's caption.
            this.promoMainInfo1.SPromoExTypeID = this.MainConsole.Text;
            this.promoMainInfo1.YearDataSource = this._DsMain.Tables["SPromoExYear"];
            this.promoMainInfo1.MonthDataSource = this._DsMain.Tables["SPromoExMonth"];
            this.promoMainInfo1.DayDataSource = this._DsMain.Tables["SPromoExDay"];
            this.promoMainInfo1.WeekDataSource = this._DsMain.Tables["SPromoExWeek"];
            this.promoMainInfo1.TimeDataSource = this._DsMain.Tables["SPromoExTime"];
            this.promoMainInfo1.SpDateType =
                GenericObject.ConvertToInt(Utility.GetPromoOption(this._DsMain.Tables["SPromoExProp"], "SpDateType"));
            this.chkManualOption.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(this._DsMain.Tables["SPromoExProp"], "IsManual"));

            // Maps the stored text back to the two boxes: "day" checks only chkBirthday, "month"
            // checks only chkBirthMonth, and anything else clears both.
            string BirthType = Utility.GetPromoOptionEx(this._DsMain.Tables["SPromoExProp"], "BirthdayType");
            if (BirthType == "day")
            {
                this.chkBirthday.Checked = true;
                this.chkBirthMonth.Checked = false;
            }
            else if (BirthType == "month")
            {
                this.chkBirthday.Checked = false;
                this.chkBirthMonth.Checked = true;
            }
            else
            {
                this.chkBirthday.Checked = false;
                this.chkBirthMonth.Checked = false;
            }

            this.chkOverlayAll.Checked =
                GenericObject.ConvertToBoolean(Utility.GetPromoOption(this._DsMain.Tables["SPromoExProp"], "OverlayAll"));
            this.chkSuperposeDiscountTicket.Checked =
                GenericObject.ConvertToBoolean(Utility.GetPromoOption(this._DsMain.Tables["SPromoExProp"], "SuperposeDiscountTicket"));
            this.spinBillCount.Value =
                GenericObject.ConvertToInt(Utility.GetPromoOption(this._DsMain.Tables["SPromoExProp"], "BillCount"));

            // The shop and goods controls receive _DsMain tables by reference, so their edits are
            // saved with the bill.
            this.promoCustomerCondition1.DataSource = this._DsMain.Tables["SPromoExCustomer"];
            this.promoGoodsCondition2.DataSource = this._DsMain.Tables["SPromoExGoodsContent"];
            this.promoGoodsCondition2.GroupType =
                GenericObject.ConvertToInt(Utility.GetPromoOption(this._DsMain.Tables["SPromoExProp"], "GoodsContentGroupType"));
            // The grade grid edits this table directly. Save relies on that instead of copying
            // grid values.
            this.dgPromo.DataSource = this._DsMain.Tables["SPromoExSpType16"];
            // Red means posted, blue means not posted. ClearUI writes the same blue default.
            if (this._IsPosted)
            {
                this.txtIsPostedTag.Text = "审核";
                this.txtIsPostedTag.ForeColor = Color.Red;
                this.txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;
            }
            else
            {
                this.txtIsPostedTag.Text = "未审核";
                this.txtIsPostedTag.ForeColor = Color.Blue;
                this.txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;
            }

            // Same colour rule for the cancelled tag.
            if (this._IsCancel)
            {
                this.txtIsCancelTag.Text = "取消";
                this.txtIsCancelTag.ForeColor = Color.Red;
                this.txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
            }
            else
            {
                this.txtIsCancelTag.Text = "未取消";
                this.txtIsCancelTag.ForeColor = Color.Blue;
                this.txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;
            }

            this.dgRepeat.DataSource = this._DsMain.Tables["SPromoExOverlap"];
        }
        #endregion

        #region GUI操作事件
        /// <summary>
        /// Sets grid captions and builds the VIP grade dropdown. Its VipGrade column access sits
        /// outside the DataSource check, so it relies on dgPromo already being bound, which Load
        /// ensures by calling DisplayData first.
        /// </summary>
        private void GridSetting()
        {
            if (this.dgPromo.DataSource != null)
            {
                this.gvPromo.Columns["SPromoID"].Visible = false;
                this.gvPromo.Columns["VipGrade"].Caption = "VIP卡等级";
                this.gvPromo.Columns["Multiple"].Caption = "积分倍数";
            }

            this.gvPromo.OptionsCustomization.AllowSort = false;

            RepositoryItemLookUpEdit useLookup_customer = new RepositoryItemLookUpEdit();
            useLookup_customer.ShowFooter = false;
            useLookup_customer.ShowHeader = false;

            // Grade list is loaded from the server each time GridSetting runs.
            DataTable dtvip = Torvoza.Fgs.Agent.VipGrade.SelectAll();
            // Expression column. For example, grade "G1" with name "Gold" shows "G1 : Gold", and a
            // null name shows "G1 : " because of ISNULL.
            dtvip.Columns.Add("DisplayCol", typeof(string), "VipGrade+' : '+ISNULL(VipGradeName,'')");
            // Counting down keeps RemoveAt from shifting columns that have not been visited yet.
            // Only VipGrade, VipGradeName and DisplayCol are kept.
            for (int i = dtvip.Columns.Count - 1; i >= 0; i--)
            {
                if (dtvip.Columns[i].ColumnName != "VipGrade" && dtvip.Columns[i].ColumnName != "VipGradeName" &&
                     dtvip.Columns[i].ColumnName != "DisplayCol")
                {
                    dtvip.Columns.RemoveAt(i);
                }
            }
            useLookup_customer.DataSource = dtvip;
            useLookup_customer.DisplayMember = "DisplayCol";
            // The cell stores the grade code while the dropdown shows the combined text.
            useLookup_customer.ValueMember = "VipGrade";
            useLookup_customer.NullText = "";
            // PopulateColumns makes one dropdown column per table column. The two hidden ones
            // leave only DisplayCol visible.
            useLookup_customer.PopulateColumns();
            useLookup_customer.Columns["VipGrade"].Visible = false;
            useLookup_customer.Columns["VipGradeName"].Visible = false;
            // Typing is disabled, so a grade can only be picked from the list.
            useLookup_customer.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            this.gvPromo.Columns["VipGrade"].ColumnEdit = useLookup_customer;

            // Overlap grid captions are applied only when dgRepeat already has a data source.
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

        private void ricb_SelectedValueChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region 辅助GUI方法

        /// <summary>
        /// Deletes the bill on the server. The caller then clears the UI, because _DsMain is not
        /// reloaded here.
        /// </summary>
        private void ButtonDeleteMethod()
        {
            Torvoza.Fgs.Agent.SPromoEx.DeleteByID(this._BillID, this.MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("删除成功", "提示信息");
        }

        /// <summary>
        /// Posts on the server. The Post case then repaints the tag and reloads the bill.
        /// </summary>
        private void ButtonPostMethod()
        {
            Torvoza.Fgs.Agent.SPromoEx.Post(this._BillID, this.MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("审核成功", "提示信息");
        }

        /// <summary>
        /// Checks run in order: a bill must be selected; the loaded bill's Operator must be empty
        /// or equal to the current user; and the user must confirm. The copy saves _DsMain as it
        /// stands as a new bill, without CheckSaveData or SetBillData. The new ID is displayed only
        /// if the user asks for it.
        /// </summary>
        private void ButtonCopyMethod()
        {
            if (_BillID == string.Empty)
            {
                Dorvitec.Common.Utility.ShowMessage("请选择需要复制的单据!", "提示");
            }
            else if (_DsMain != null && _DsMain.Tables[0].Rows.Count > 0 &&
                GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != MainConsole.globalDorvitec.UserID &&
                GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != "")
            {
                Dorvitec.Common.Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
            }
            else if (XtraMessageBox.Show("确认复制当前单据吗?", "询问", MessageBoxButtons.YesNo) ==
                        System.Windows.Forms.DialogResult.Yes)
            {
                // isUpdate false makes the server insert a new bill. The returned ID is the new
                // one.
                string billID = Torvoza.Fgs.Agent.SPromoEx.Save(_DsMain, false, this.promoMainInfo1.SPromoID, this.MainConsole.globalDorvitec.UserID);
                if (XtraMessageBox.Show(string.Format("生成单据[{0}],是否定位该单？", billID), "询问",
                    MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    _BillID = billID;
                    DisplayData(billID);
                    ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.ToolsBottom]).IsPosted = _IsPosted;
                    ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.ToolsBottom]).SetButtons("NormalState");
                }
            }
        }

        /// <summary>
        /// Cancels on the server, then records a cancel entry in the operation log under the bill
        /// ID.
        /// </summary>
        private void ButtonCancelMethod()
        {
            Torvoza.Fgs.Agent.SPromoEx.Cancel(this._BillID, this.MainConsole.globalDorvitec.UserID);
            Dorvitec.Common.Utility.ShowMessage("取消成功", "提示信息");
            Torvoza.Eip.BusinessCommon.RecordOperateLogData(0, "RentaNor.dll", "VIP积分倍数", "取消", this._BillID, "");
        }
        #endregion

        #region 基类事件

        /// <summary>
        /// Routes toolbar buttons by ButtonName after the base handler runs. Display, Save and
        /// Reset end in the read-only New state. Add and Modify make the form editable. The return
        /// value is false when a confirmation is declined or saving fails. Lacking shop rights
        /// shows a message but still returns true.
        /// </summary>
        public override bool ButtonsClick(ButtonDorvitec button, EventArgs e)
        {
            bool canContinue = true;
            base.ButtonsClick(button, e);

            switch (button.ButtonName)
            {
                // 显示
                case "Display":
                    // New is used here as the read-only viewing state. The event args carry the
                    // bill ID as a string, so another payload type would make this cast throw.
                    this._BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.New;
                    this._BillID = (string)((Dorvitec.Generic.ObjectEventArgs)e).ObjectDorvitec;
                    DisplayData(this._BillID);
                    ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.ToolsBottom]).IsPosted = _IsPosted;
                    ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.ToolsBottom]).IsCancel = _IsCancel;
                    ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.ToolsBottom]).SetButtons("NormalState");
                    this.SetControlStatus(false);
                    break;

                // 新增
                case "Add":
                    // SetControlStatus runs in Add state, so btnRepeat stays disabled. A new
                    // number with prefix "S" is reserved on SPromoEx.SPromoID before anything is
                    // saved.
                    this._BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.Add;
                    ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.ToolsBottom]).IsReset = false;
                    this.SetControlStatus(true);
                    this.ClearUI();
                    this._BillID = Torvoza.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "");
                    this.promoMainInfo1.SPromoID = this._BillID;
                    this.promoMainInfo1.SPromoExTypeID = Dorvitec.Common.Utility.GetSPromoExTypeByID(SPromoTypeID);
                    // Starts the grid with one row. InitNewRow seeds its Multiple to 0, and
                    // UpdateCurrentRow commits it to the bound table, so that row must be filled
                    // in before checkPromoMathod passes.
                    this.gvPromo.AddNewRow();
                    gvPromo.UpdateCurrentRow();
                    // A new bill belongs to no shops yet, so the promotion-method tab must not be
                    // blocked.
                    this.HaveCustomerRight = true;
                    break;

                // 修改
                case "Modify":
                    // State is set before SetControlStatus so btnRepeat becomes enabled.
                    this._BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.Modify;
                    this.SetControlStatus(true);
                    ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.ToolsBottom]).IsReset = false;
                    break;

                // 删除
                case "Delete":
                    // The default button is No. Without shop rights nothing is deleted, and
                    // canContinue stays true.
                    if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (this.HaveCustomerRight)
                        {
                            ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.ToolsBottom]).IsReset = true;
                            ((BillOperateEventArgs)e).BillID = _BillID;
                            this.ButtonDeleteMethod();
                            this.ClearUI();
                        }
                        else
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                        }
                    }
                    else
                        canContinue = false;
                    break;

                // 审核
                case "Post":
                    // After posting, DisplayData reloads the posted flag from the server and
                    // repaints the tag set just above.
                    if (XtraMessageBox.Show("请确认是否审核", "询问", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (this.HaveCustomerRight)
                        {
                            ButtonPostMethod();
                            this.txtIsPostedTag.Text = "审核";
                            this.txtIsPostedTag.ForeColor = Color.Red;
                            this.txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;
                            this.DisplayData(this._BillID);
                            ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.ToolsBottom]).IsPosted = _IsPosted;
                            ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.ToolsBottom]).SetButtons("NormalState");
                        }
                        else
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                        }
                    }
                    else
                        canContinue = false;

                    break;

                // 保存
                case "Save":
                    // On success the bill has already been reloaded by ButtionSaveMethod. The form
                    // only has to leave edit mode here.
                    canContinue = this.ButtionSaveMethod();
                    if (canContinue)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.New;
                        this.SetControlStatus(false);
                        ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.ToolsBottom]).IsPosted = _IsPosted;
                        ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.ToolsBottom]).SetButtons("NormalState");
                    }

                    break;

                // 撤消
                case "Reset":
                    // Reloading by SPromoID makes DisplayData replace _DsMain, which discards
                    // every unsaved edit, grid rows included.
                    if (XtraMessageBox.Show("请确认是否撤消", "询问", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        this._BillState = Dorvitec.Generic.WsDorvitecModule.ObjectState.New;
                        ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.ToolsBottom]).IsReset = true;
                        this.DisplayData(this.promoMainInfo1.SPromoID);
                        this.SetControlStatus(false);
                    }
                    else
                        canContinue = false;
                    break;

                // 打印
                case "Print":

                    break;

                // 取消
                case "Cancel":
                    if (XtraMessageBox.Show("请确认是否取消", "询问", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (this.HaveCustomerRight)
                        {
                            ButtonCancelMethod();
                            // Reload first so _IsPosted and _IsCancel reach the toolbar. The tag
                            // is then painted red whatever the reload set.
                            this.DisplayData(this._BillID);
                            ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.ToolsBottom]).IsPosted = _IsPosted;
                            ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.ToolsBottom]).IsCancel = _IsCancel;
                            ((Dorvitec.Pos.ShopButtonTools)this[ToolsPosition.ToolsBottom]).SetButtons("NormalState");
                            this.txtIsCancelTag.Text = "取消";
                            this.txtIsCancelTag.ForeColor = Color.Red;
                            this.txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
                        }
                        else
                        {
                            Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                        }
                    }
                    else
                        canContinue = false;
                    break;

                // 退出
                case "Close":
                    // Closes the host console rather than only this work area.
                    this.MainConsole.Close();
                    break;

                //复制
                case "Copy":
                    this.ButtonCopyMethod();
                    break;

                default:
                    break;
            }
            
            return canContinue;
        }

        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            // Leaves every console key unhandled so it passes on.
            e.Handled = false;
        }

        /// <summary>
        /// Down on the last row appends a row, as does Down on an empty grid, but only while the
        /// grid is editable. For example, with 3 rows and focus on handle 2, which equals RowCount
        /// - 1, a new row is added. PostEditor commits the open cell first. Delete asks for
        /// confirmation with No as the default and then removes the focused row.
        /// </summary>
        private void gvPromo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                if (this.gvPromo.OptionsBehavior.Editable && (this.gvPromo.FocusedRowHandle == this.gvPromo.RowCount - 1 ||
                     this.gvPromo.RowCount == 0))
                {
                    this.gvPromo.PostEditor();
                    this.gvPromo.AddNewRow();
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                if (this.gvPromo.RowCount == 0)
                {
                    return;
                }

                if (!this.gvPromo.OptionsBehavior.Editable)
                {
                    return;
                }

                if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    this.gvPromo.DeleteRow(this.gvPromo.FocusedRowHandle);
                }
            }
        }

        private void gvPromo_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // Every new row starts with Multiple 0, so checkPromoMathod rejects it until a
            // multiple is entered.
            this.gvPromo.SetRowCellValue(e.RowHandle, this.gvPromo.Columns["Multiple"], 0);
        }

        /// <summary>
        /// Skips edits the editor already rejected. It then compares the edited value with the
        /// VipGrade column of the other rows through IsExistsSameRecord and refuses a duplicate.
        /// The check runs for whichever cell is being edited.
        /// </summary>
        private void gvPromo_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (!e.Valid)
                return;

            string vipGrade = Convert.ToString(e.Value);
            bool isExistsSame = Dorvitec.Common.Utility.IsExistsSameRecord(this.dgPromo, this.gvPromo, "VipGrade", vipGrade);
            if (isExistsSame)
            {
                e.Valid = false;
                e.ErrorText = "VIP等级不能重复,请检查！";
            }
        }
        #endregion

        #region 按钮事件

        /// <summary>
        /// The dialog receives the same overlap table that dgRepeat is bound to. Whatever it does
        /// to that table shows up in the grid, and the dialog result is ignored.
        /// </summary>
        private void btnRepeat_Click(object sender, EventArgs e)
        {
            FormGetOverlap window = new FormGetOverlap(this.promoMainInfo1.SPromoID, this._DsMain.Tables["SPromoExOverlap"]);
            window.ShowDialog();
        }

        #endregion

        #region 控件事件

        /// <summary>
        /// Keeps the two birthday boxes exclusive. Unchecking the other box fires its handler,
        /// which does nothing, so the two never loop.
        /// </summary>
        private void chkBirthMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBirthMonth.Checked)
            {
                this.chkBirthday.Checked = false;
            }
        }

        private void chkBirthday_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBirthday.Checked)
            {
                this.chkBirthMonth.Checked = false;
            }
        }
        #endregion




        // 检查店铺权限
        private void tabControlDorvitec1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // Checked only when moving to tabPromo; every other page opens freely.
            if (e.Page.Equals(this.tabPromo))
            {
                if (!HaveCustomerRight)
                {
                    Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许查看!", "提示");
                    e.Cancel = true;
                }
            }
        }

        #region 拖动TabControl改变高度
        /// <summary>
        /// Drag state: whether a left-button drag is active, and the press point's Y within the tab
        /// control.
        /// </summary>
        private bool IsRestSize = false;
        private int y;
        /// <summary>
        /// A left press starts a drag and records where it started.
        /// </summary>
        private void tabControlDorvitec1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.IsRestSize = true;
                this.y = e.Y;
            }
        }

        /// <summary>
        /// The delta is y - e.Y, which is positive when dragging up. The control grows by the delta
        /// and its top moves up by the same amount, so the bottom edge stays put. For example, with
        /// height 180, top 333, y 10 and e.Y 4, the new height is 186 and the new top is 327. Moves
        /// that would leave height 25 or less, or top 50 or less, are ignored. The left edge is set
        /// to 0.
        /// </summary>
        private void tabControlDorvitec1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && this.IsRestSize)
            {
                if (25 < tabControlDorvitec1.Height + y - e.Y && tabControlDorvitec1.Location.Y+ e.Y - y > 50)
                {
                    tabControlDorvitec1.Height += y - e.Y;
                    tabControlDorvitec1.Location.Offset(0,e.Y - y);
                    tabControlDorvitec1.Location = new Point(0, tabControlDorvitec1.Location.Y + e.Y - y);
                }
                // The anchor stays at the press point, because the control moves with the cursor
                // and the cursor stays at that point relative to the control.
            }
        }

        /// <summary>
        /// Releasing the left button ends the drag, and later moves are ignored.
        /// </summary>
        private void tabControlDorvitec1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.IsRestSize = false;
            }
        }
        #endregion
    }
}
