/*
 * Edits one kind of special promotion bill, type "20", whose rules are keyed by VIP grade and by
 * the customer's birthday month or day. DisplayData loads a bill's DataSet through
 * SPromoEx.SelectByID and binds its tables straight to the sub-controls and grids, so edits made
 * on screen land in _DsMain. On save, CheckSaveData validates the screen, SetBillData rebuilds the
 * master row and the option rows in that same DataSet, and SPromoEx.Save writes it back before the
 * bill is reloaded. ButtonsClick dispatches the toolbar buttons and moves _BillState between
 * Lookup, New and Modify. SetControlStatus then toggles editing to match that state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Regent.Windows;
using Regent.Pos;
using RentaNor;
using DevExpress.XtraGrid.Columns;
using Regent.Generic;
using Regent.Common;
using Torvoza.Fgs.Agent;
using DevExpress.XtraGrid.Views.Grid;
using Torvoza.Eip.BusinessControl;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using Common = Regent.Common;
using WsRegentModule = Regent.Generic.WsRegentModule;

namespace RentaNor
{
    public partial class FormPromotions20 : AreaWorkBase
    {
        static public Regent.Windows.AreaWorkBase MyAreaWorkBase = null;
        //业务模块ID
        private const string ModuleID = "SpromoVipBirthDayByGrade";
        //促销类型ID
        private const string SPromoTypeID = "20";
        /// <summary>
        /// Id of the bill on screen; empty until a bill is displayed or a new number is taken, and
        /// used by post, delete, cancel, copy and the option rows.
        /// </summary>
        private string _BillID = "";
        private Regent.Generic.WsRegentGeneric.Customer[] _Customers;
        WebServiceRegentGeneric wsRegentGeneric = new WebServiceRegentGeneric();
        /// <summary>
        /// Copied from the loaded master row's Posted and Cancel columns by DisplayData, then
        /// handed to the bottom toolbar so it can enable its buttons.
        /// </summary>
        bool _IsPosted = false;
        bool _IsCancel = false;
        private DataSet _MasterData = new DataSet();
        private LookupGridTools _FindTools;
        /// <summary>
        /// DataSet returned by SPromoEx.SelectByID; its tables are the live data sources of every
        /// grid and sub-control, so replacing it in DisplayData rebinds them all.
        /// </summary>
        private DataSet _DsMain;
        /// <summary>
        /// Set by DisplayData for the loaded bill id and reset to true for a new bill; Delete,
        /// Post, Cancel and opening the promotion tab all check it.
        /// </summary>
        private bool HaveCustomerRight = true;
        /// <summary>
        /// Bill id passed by the second constructor; when it is not empty the Load handler opens
        /// that bill directly.
        /// </summary>
        string _handleBill = "";

       
        /// <summary>
        /// LoadThisWorkToFrame must run before SetControlStatus, because SetControlStatus sets
        /// _FindTools.Enabled and _FindTools is created there.
        /// </summary>
        public FormPromotions20(FormConsoleBase parentForm)
        {
            InitializeComponent();
            this.MainConsole = parentForm;
            LoadThisWorkToFrame();

            SetControlStatus(false);
        }

        /// <summary>
        /// Same setup as the other constructor; _handleBill is stored first so the Load handler can
        /// display that bill once the form is shown.
        /// </summary>
        public FormPromotions20(FormConsoleBase parentForm, string handleBill)
        {
            _handleBill = handleBill;
            InitializeComponent();
            this.MainConsole = parentForm;
            LoadThisWorkToFrame();

            SetControlStatus(false);
        }

        #region 窗体初始化
        /// <summary>
        /// 窗体初始化
        /// </summary>
        private void LoadThisWorkToFrame()
        {

            DevExpress.Utils.WaitDialogForm dialog = null;

            try
            {
                // Language comes from the console's global settings so the tools and controls
                // follow the user's language.
                this.Language = this.MainConsole.globalRegent.LanguageID;

                // Existing tools are cleared before the top and bottom tools are assigned, and
                // LoadWorkTools at the end places the new ones.
                this.ClearWorkTools();

                // The lookup grid at the top lists bills; selecting in it starts the search dialog
                // in LookupGridTools_FocusedRowChanged.
                _FindTools = new LookupGridTools(this, ModuleID);
                _FindTools.WorkType = ShopWorkType.SpecialPromoExType;
                this[ToolsPosition.Top] = _FindTools;
                _FindTools.FocusedRowChanged += new EventHandler<ObjectEventArgs>(LookupGridTools_FocusedRowChanged);

                // The bottom button bar reports its clicks back to ButtonsClick; export, import,
                // print and barcode buttons are hidden.
                this[ToolsPosition.Bottom] = new ShopButtonTools(this, ModuleID);
                ShopButtonTools tools = (ShopButtonTools)this[ToolsPosition.Bottom];
                tools.ShowExportButton = false;
                tools.ShowImportButton = false;
                tools.ShowPrintButton = false;
                tools.ShowBarcodeButton = false;

                // The cancel button is offered only to users with the SpromoExUndoAction module
                // right.
                tools.ShowCancelButton = GlobalRegent.GlobalRegentObject.RightListObject.IsHaveModuleRight("SpromoExUndoAction");
                tools.ShowCopyButton = true;

                this.LoadWorkTools();
            }
            catch (Exception err)
            {
                ExceptionManager.ShowMessage(err.Message, this.Text, err.ToString());
            }
            finally
            {
                if (dialog != null)
                    dialog.Close();

                dialog = null;
            }
        }
        #endregion

        /// <summary>
        /// Opens the search dialog limited to type "20"; on OK the lookup grid's own table is
        /// emptied and refilled with the found bills, and on any other result the list is left
        /// unchanged.
        /// </summary>
        private void LookupGridTools_FocusedRowChanged(object sender, ObjectEventArgs e)
        {
            FindPromo frmFind = new FindPromo(this.MainConsole.globalRegent);
            frmFind.Type = SPromoTypeID;
            if (frmFind.ShowDialog() == DialogResult.OK)
            {
                // The dialog's filter table is passed to SPromoEx.Find, whose column names differ
                // from the lookup grid's, so each row is mapped field by field below.
                DataTable dt = SPromoEx.Find(frmFind.FilterTable);

                // The existing DataTable is reused instead of replaced, so its columns must
                // already include Bill, Posted, Date and the other names written below.
                DataTable orgDt = _FindTools.DataSource;
                orgDt.Rows.Clear();

                foreach (DataRow sourceRow in dt.Rows)
                {
                    DataRow row = orgDt.NewRow();

                    row["Bill"] = sourceRow["SPromoID"];
                    row["Posted"] = sourceRow["Posted"];
                    // Dates are shown as yyyy-MM-dd text; for example a SPromo_Date of 5 March
                    // 2021 at 14:30 becomes "2021-03-05", dropping the time.
                    row["Date"] = Convert.ToDateTime(sourceRow["SPromo_Date"]).ToString("yyyy-MM-dd");
                    row["Remark"] = sourceRow["Remark"];
                    row["Description"] = sourceRow["Description"];
                    row["SPromoTypeName"] = sourceRow["SPromoTypeName"];
                    row["Cancel"] = sourceRow["Cancel"];
                    row["TakeEffectDate"] = Convert.ToDateTime(sourceRow["TakeEffectDate"]).ToString("yyyy-MM-dd");
                    row["LapseDate"] = Convert.ToDateTime(sourceRow["LapseDate"]).ToString("yyyy-MM-dd");

                    orgDt.Rows.Add(row);
                }

                // Assigning the same table back makes the lookup tool take the refilled rows.
                _FindTools.DataSource = orgDt;
            }
        }

        #region  事件和方法
        /// <summary>
        /// Runs once when the form loads; the order of its steps matters.
        /// </summary>
        private void FormPromotions8_Load(object sender, EventArgs e)
        {
            // An empty id loads an empty DataSet, which gives dgPromo and dgRepeat their columns;
            // GridSetting below reads those columns and would fail without a data source.
            DisplayData("");

            // Must follow DisplayData, because it hides and renames columns that exist only once
            // the tables are bound.
            GridSetting();

            ClearUI();

            SetControlStatus(false);

            // When a bill id was passed to the constructor, that bill is shown and the toolbar is
            // put in its normal state for the loaded posted flag.
            if (_handleBill != "")
            {
                _BillID = _handleBill;
                DisplayData(_handleBill);
                ((ShopButtonTools)(this[ToolsPosition.Bottom])).IsPosted = this._IsPosted;
                ((ShopButtonTools)(this[ToolsPosition.Bottom])).SetButtons("NormalState");
            }

        }


        /// <summary>
        /// Returns the screen to its new-bill defaults: birthday month selected, empty bill-count
        /// limit, first price type, all options off and both status tags blue.
        /// </summary>
        private void ClearUI()
        {
            //生日当月
            rbBirthMonth.Checked = true;
            rbBirthday.Checked = false;
            txtBirthdayMax.Text = "";

            promoMainInfo1.Reset();
            promoCustomerCondition1.Reset();
            promoGoodsCondition1.Reset();
            promoGoodsCondition2.Reset();
            showDataControl1.Reset();

            // Only two tables are emptied here; the other tables are cleared through the Reset
            // calls on the sub-controls above. _DsMain is null only before the first DisplayData.
            if (_DsMain != null)
            {
                _DsMain.Tables["SPromoExOverlap"].Rows.Clear();
                _DsMain.Tables["SPromoExSpType20"].Rows.Clear();
            }

            _IsPosted = false;
            _IsCancel = false;
            // Index 0 is the first of the two price types listed in the combo box; SetBillData
            // saves this index as PriceType.
            cboxPrictType.SelectedIndex = 0;
            chkOverlayAll.Checked = false;
            chkSuperposeDiscountTicket.Checked = false;
            txtIsPostedTag.Text = "未审核";
            txtIsPostedTag.ForeColor = Color.Blue;
            txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;
            txtIsCancelTag.Text = "未取消";
            txtIsCancelTag.ForeColor = Color.Blue;
            txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;
        }


        /// <summary>
        /// Enables or disables every editable control together; true is used for Add and Modify,
        /// false for viewing.
        /// </summary>
        private void SetControlStatus(bool enabled)
        {
            rbBirthMonth.Enabled = enabled;
            rbBirthday.Enabled = enabled;

            promoMainInfo1.Enabled = enabled;
            promoCustomerCondition1.SetControlStatus(enabled);
            promoGoodsCondition1.SetControlStatus(enabled);
            promoGoodsCondition2.SetControlStatus(enabled);

            // The grid's Editable flag is also read by gvPromo_KeyDown, so disabling it also stops
            // adding and deleting rows by keyboard.
            gvPromo.OptionsBehavior.Editable = enabled;

            chkLoopCalculate.Enabled = enabled;
            cboxPrictType.Enabled = enabled;
            chkOverlayAll.Enabled = enabled;
            chkSuperposeDiscountTicket.Enabled = enabled;
            chkSuitType.Enabled = enabled;

            txtBirthdayMax.Enabled = enabled;


            // The overlap button depends on _BillState, not on the argument: it is usable only for
            // an existing bill being modified, and stays off for a new one.
            if (this._BillState == WsRegentModule.ObjectState.Modify)
            {
                btnRepeat.Enabled = true;
            }
            else
            {
                btnRepeat.Enabled = false;
            }

            // The bill list at the top is locked while editing, so another bill cannot be selected
            // in the middle of an edit.
            _FindTools.Enabled = !enabled;
        }

        /// <summary>
        /// Returns false without saving when validation or the store-right check fails; on success
        /// the saved bill is reloaded from the server.
        /// </summary>
        private bool ButtionSaveMethod()
        {
            if (!CheckSaveData())
                return false;
            SetBillData(_DsMain);

            // The customer table is copied because a DataTable that already belongs to _DsMain
            // cannot be added to a second DataSet.
            DataTable dtCustomer = _DsMain.Tables["SPromoExCustomer"].Copy();
            DataSet dsCustomer = new DataSet();
            dsCustomer.Tables.Add(dtCustomer);

            // The server checks that the current user has rights for every store listed in the
            // customer table before anything is written.
            if (!Torvoza.Fgs.Agent.SPromoEx.CheckCustomerRight(this.MainConsole.globalRegent.UserID, dsCustomer))
            {
                Regent.Common.Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
                return false;
            }

            //如果当前不是新增，则单据是修改，用数据库当前的单据号
            bool isEdit = false;
            // Only the Modify state updates the existing bill; New saves a fresh one under the
            // number taken when Add was pressed.
            if (_BillState == WsRegentModule.ObjectState.Modify)
            {
                isEdit = true;
            }

            // Save returns the bill id it stored, and that id replaces both _BillID and the id
            // shown in the main info control.
            _BillID = SPromoEx.Save(_DsMain, isEdit, promoMainInfo1.SPromoID, this.MainConsole.globalRegent.UserID);
            promoMainInfo1.SPromoID = _BillID;
            // Reloading rebinds all controls to the freshly read DataSet, so the screen shows what
            // was actually saved.
            DisplayData(_BillID);

            return true;
        }

        /// <summary>
        /// 检查是否可以保存
        /// </summary>
        private bool CheckSaveData()
        {
            // Checks run in order and the first failure returns false. SpDateType 2 means specific
            // dates, which needs at least one year, month and day selected.
            if (promoMainInfo1.SpDateType == 2)
            {
                //按日期类型特定日期促销            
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

            //日期判断
            if (promoMainInfo1.TakeEffectDate > promoMainInfo1.LapseDate)
            {
                Common.Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
                return false;
            }
            // DisplayData clears both radio buttons when the stored BirthdayType is neither "day"
            // nor "month", so such a bill cannot be saved until one is chosen.
            if (this.rbBirthday.Checked == false && this.rbBirthMonth.Checked == false)
            {
                Common.Utility.ShowMessage("‘生日当月’或‘生日当日’必须设置一个", "数据检查");
                return false;
            }

            // The mall-amount discount must lie in (0, 1]: 0.8 and 1 pass, while 0 and 1.2 fail.
            if (promoMainInfo1.BalanceDiscount > 1 || promoMainInfo1.BalanceDiscount <= 0)
            {
                Common.Utility.ShowMessage("商场额计算折扣要大于0并且不能大于1", "数据检查");
                return false;
            }

            if (promoMainInfo1.Priority == "")
            {
                Common.Utility.ShowMessage("优先级必须设置", "数据检查");
                return false;
            }

            // On failure the fourth tab, index 3 (the promotion method grid), is selected so the
            // user sees the rows to fix.
            if (!checkPromoMathod())
            {
                Common.Utility.ShowMessage("请设置数量条件价格", "数据检查");
                tabControlRegent1.SelectedTabPageIndex = 3;
                return false;
            }

            // An empty store list is allowed after confirmation, meaning all stores, except in
            // agent mode, where a store must be chosen.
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
                    Common.Utility.ShowMessage("请选择促销店铺", "");
                    tabControlRegent1.SelectedTabPageIndex = 0;
                    return false;
                }
            }

            // The next two checks only ask for confirmation: answering Yes keeps going with all
            // goods, and No opens the tab to edit.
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

            return true;
        }

        /// <summary>
        /// Returns false when the grid has no rows, or when any row that is not deleted has a zero
        /// ConditionQuantity or Discount. For example, rows (2, 0.9) and (3, 0) fail on the second
        /// row.
        /// </summary>
        private bool checkPromoMathod()
        {
            DataTable dt = (DataTable)this.dgPromo.DataSource;
            if (!GenericObject.IsHasRow(dt))
                return false;

            decimal quantity = 0;
            decimal price = 0;

            foreach (DataRow row in dt.Rows)
            {
                // Deleted rows are skipped because reading the current values of a deleted DataRow
                // throws.
                if (row.RowState == DataRowState.Deleted)
                    continue;


                quantity = GenericObject.ConvertToDecimal(row["ConditionQuantity"]);
                price = GenericObject.ConvertToDecimal(row["Discount"]);

                // New rows start with ConditionQuantity 0 from gvPromo_InitNewRow, so any row
                // added but left unedited blocks the save here.
                if (quantity == 0 || price == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// These three checks only ask whether the bound table has any row; the tables come from
        /// _DsMain and are edited through the sub-controls.
        /// </summary>
        private bool checkCustomer()
        {
            DataTable dt = _DsMain.Tables["SPromoExCustomer"];
            if (!GenericObject.IsHasRow(dt))
                return false;
            return true;
        }

        private bool checkGoodsCondition()
        {
            DataTable dt = _DsMain.Tables["SPromoExGoodsCondition"];
            if (!GenericObject.IsHasRow(dt))
                return false;

            return true;
        }

        private bool checkGoodsContent()
        {
            DataTable dt = _DsMain.Tables["SPromoExGoodsContent"];
            if (!GenericObject.IsHasRow(dt))
                return false;

            return true;
        }

        /// <summary>
        /// Writes the screen into ds just before saving: the master table is reduced to one new
        /// row, and the option table is rebuilt with nine name/value rows.
        /// </summary>
        private void SetBillData(DataSet ds)
        {
            #region 主表
            // Clearing first keeps exactly one master row, whatever was loaded.
            ds.Tables["SPromoEx"].Rows.Clear();
            DataRow rowMaster = ds.Tables["SPromoEx"].NewRow();
            ds.Tables["SPromoEx"].Rows.Add(rowMaster);

            rowMaster["SPromoID"] = this.promoMainInfo1.SPromoID;
            rowMaster["Description"] = promoMainInfo1.Description;
            rowMaster["Manual_ID"] = promoMainInfo1.Manual_ID;
            rowMaster["Remark"] = promoMainInfo1.Remark;
            rowMaster["SPromo_Date"] = promoMainInfo1.SPromo_Date;

            rowMaster["TakeEffectDate"] = promoMainInfo1.TakeEffectDate;
            rowMaster["LapseDate"] = this.promoMainInfo1.LapseDate;
            rowMaster["SPromoTypeID"] = SPromoTypeID;
            rowMaster["BalanceDiscount"] = promoMainInfo1.BalanceDiscount;
            rowMaster["ChannelID"] = GlobalRegent.ChannelID;
            rowMaster["Priority"] = promoMainInfo1.Priority;
            rowMaster["Exclusive"] = promoMainInfo1.Exclusive;
            #endregion

            #region 选项

            // The three check boxes become rows named OverlayAll, SuperposeDiscountTicket and
            // SuitType with value "1" when checked and "0" otherwise.
            ds.Tables["SPromoExProp"].Rows.Clear();
            bool[] bValue = { chkOverlayAll.Checked, chkSuperposeDiscountTicket.Checked, chkSuitType.Checked };
            string[] sValue = { "OverlayAll", "SuperposeDiscountTicket", "SuitType" };
            for (int i = 0; i < bValue.Length; i++)
            {
                DataRow row = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(row);

                row["SPromoID"] = _BillID;
                row["Name"] = sValue[i];
                row["Value"] = bValue[i] ? "1" : "0";
            }

            // The bill-count limit is stored as the raw text of the box, with no number check; an
            // empty box stores an empty string.
            DataRow al = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(al);

            al["SPromoID"] = _BillID;
            al["Name"] = "BirthDayBillCount";
            al["Value"] = this.txtBirthdayMax.Text;

            // PriceType stores the combo box index, which DisplayData reads back into
            // SelectedIndex.
            DataRow prictype = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(prictype);

            prictype["SPromoID"] = _BillID;
            prictype["Name"] = "PriceType";
            prictype["Value"] = cboxPrictType.SelectedIndex;

            // The variable al is reused for a fourth row. BirthdayType is "day" or "month"; if
            // neither radio button is checked it would be empty, though CheckSaveData rejects that
            // case first.
            al = ds.Tables["SPromoExProp"].NewRow();
            ds.Tables["SPromoExProp"].Rows.Add(al);

            al["SPromoID"] = _BillID;
            al["Name"] = "BirthdayType";
            string str = "";
            if (rbBirthday.Checked)
            {
                str = "day";
            }
            else if (rbBirthMonth.Checked)
            {
                str = "month";
            }
            al["Value"] = str;

            // The date type and the two goods group types are stored as integers and read back
            // with ConvertToInt in DisplayData.
            int[] iValue = { promoMainInfo1.SpDateType, promoGoodsCondition1.GroupType, promoGoodsCondition2.GroupType };
            sValue = new string[] { "SpDateType", "GoodsConditionGroupType", "GoodsContentGroupType" };
            for (int i = 0; i < iValue.Length; i++)
            {
                DataRow row = ds.Tables["SPromoExProp"].NewRow();
                ds.Tables["SPromoExProp"].Rows.Add(row);

                // Option rows take their id from _BillID while the master row uses
                // promoMainInfo1.SPromoID; Add and Save set both to the same value.
                row["SPromoID"] = _BillID;
                row["Name"] = sValue[i];
                row["Value"] = iValue[i];
            }

            #endregion
        }


        /// <summary>
        /// Loads bill id into _DsMain and pushes every table and option onto the controls; an empty
        /// or unknown id gives an empty master table and triggers ClearUI.
        /// </summary>
        private void DisplayData(string id)
        {
            // Every call replaces _DsMain, so edits held in the previous DataSet are dropped;
            // Reset relies on this to discard changes.
            _DsMain = SPromoEx.SelectByID(id);

            // The view always returns to the first tab.
            if (tabControlRegent1.SelectedTabPageIndex != 0)
            {
                tabControlRegent1.SelectedTabPageIndex = 0;
            }
            // The store right is computed per bill here and then used by the Delete, Post and
            // Cancel buttons and by the promotion tab guard.
            HaveCustomerRight = Torvoza.Fgs.Agent.SPromoEx.CheckCustomerRight(this.MainConsole.globalRegent.UserID, id);

            // Tables[0] is expected to be the master table; only its first row is read.
            if (_DsMain.Tables[0].Rows.Count > 0)
            {
                DataRow row = _DsMain.Tables[0].Rows[0];

                // This local hides the class constant of the same name inside this block and holds
                // the type stored on the bill.
                string SPromoTypeID = GenericObject.ConvertToString(row["SPromoTypeID"]);

                promoMainInfo1.SPromoExTypeID = Common.Utility.GetSPromoExTypeByID(SPromoTypeID);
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

                Utility.ShowOperator(this.showDataControl1, row);
            }
            else
            {
                // With no master row, the controls are reset to defaults; ClearUI also empties the
                // overlap and type-20 tables of the DataSet just loaded.
                ClearUI();
            }

            // This later assignment replaces the type set from the row above, so the shown type
            // always comes from the console's caption.
            promoMainInfo1.SPromoExTypeID = this.MainConsole.Text;
            promoMainInfo1.YearDataSource = _DsMain.Tables["SPromoExYear"];
            promoMainInfo1.MonthDataSource = _DsMain.Tables["SPromoExMonth"];
            promoMainInfo1.DayDataSource = _DsMain.Tables["SPromoExDay"];
            promoMainInfo1.WeekDataSource = _DsMain.Tables["SPromoExWeek"];
            promoMainInfo1.TimeDataSource = _DsMain.Tables["SPromoExTime"];

            // Options are looked up by name in the SPromoExProp table, the same names SetBillData
            // writes.
            promoMainInfo1.SpDateType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SpDateType"));

            //"生日当月","生日当日"
            string str = Utility.GetPromoOptionEx(_DsMain.Tables["SPromoExProp"], "BirthdayType");
            // Only the exact strings "day" and "month" select a radio button; any other value
            // leaves both unchecked.
            if (str == "day")
            {
                rbBirthday.Checked = true;
                rbBirthMonth.Checked = false;
            }
            else if (str == "month")
            {
                rbBirthday.Checked = false;
                rbBirthMonth.Checked = true;
            }
            else
            {
                rbBirthday.Checked = false;
                rbBirthMonth.Checked = false;
            }
            // Restores the bill-count text exactly as SetBillData stored it.
            this.txtBirthdayMax.Text = GenericObject.ConvertToString(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "BirthDayBillCount"));

            chkLoopCalculate.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "LoopCalculate"));

            cboxPrictType.SelectedIndex = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "PriceType"));
            chkOverlayAll.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OverlayAll"));
            chkSuperposeDiscountTicket.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SuperposeDiscountTicket"));
            chkSuitType.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "SuitType"));
            // Binding these tables directly means that rows edited in the condition controls are
            // the ones that checkCustomer, checkGoodsCondition and checkGoodsContent inspect.
            promoCustomerCondition1.DataSource = _DsMain.Tables["SPromoExCustomer"];

            promoGoodsCondition1.DataSource = _DsMain.Tables["SPromoExGoodsCondition"];
            promoGoodsCondition1.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsConditionGroupType"));


            promoGoodsCondition2.DataSource = _DsMain.Tables["SPromoExGoodsContent"];
            promoGoodsCondition2.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsContentGroupType"));

            // The type-20 table holds one row per VIP grade and condition quantity with its
            // discount; GridSetting fits its columns.
            dgPromo.DataSource = _DsMain.Tables["SPromoExSpType20"];

            #region 状态显示
            // Red tags mark a posted or cancelled bill, and blue tags mark one that is not.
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

            #endregion

            // The overlap grid shares the same table that btnRepeat_Click passes to the overlap
            // dialog.
            dgRepeat.DataSource = _DsMain.Tables["SPromoExOverlap"];
        }

        /// <summary>
        /// Hides key columns, sets captions, and fits a VIP grade drop-down into gvPromo; it needs
        /// the grids already bound, as done in the Load handler.
        /// </summary>
        private void GridSetting()
        {
            // Column captions are set only when a data source exists, but the VipGrade editor at
            // the end reads gvPromo.Columns["VipGrade"] without this guard.
            if (dgPromo.DataSource != null)
            {
                this.gvPromo.Columns["SPromoID"].Visible = false;
                this.gvPromo.Columns["Surcharge"].Visible = false;

                this.gvPromo.Columns["VipGrade"].Caption = "VIP等级";
                this.gvPromo.Columns["ConditionQuantity"].Caption = "数量(条件)";
                this.gvPromo.Columns["Discount"].Caption = "折扣";

            }
            // Sorting is turned off so the row order stays as entered.
            gvPromo.OptionsCustomization.AllowSort = false;

            if (dgRepeat.DataSource != null)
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


            // The drop-down lists VIP grades from the server, shows one combined text column, and
            // stores the grade code in the cell.
            RepositoryItemLookUpEdit editor = new RepositoryItemLookUpEdit();
            editor.ShowFooter = false;
            editor.ShowHeader = false;

            DataTable tabl = Torvoza.Fgs.Agent.VipGrade.SelectAll();
            // Expression column: a grade "G1" named "Gold" shows "G1 : Gold", and a null name
            // shows "G1 : " because ISNULL turns it into an empty string.
            tabl.Columns.Add("DisplayCol", typeof(string), "VipGrade+' : '+ISNULL(VipGradeName,'')");
            // Columns are removed from the end backwards so RemoveAt does not shift the indexes
            // still to be visited; both source columns are kept because the expression column
            // reads them.
            for (int z = tabl.Columns.Count - 1; z >= 0; z--)
            {
                if (tabl.Columns[z].ColumnName != "VipGrade" &&
                tabl.Columns[z].ColumnName != "VipGradeName" &&
                tabl.Columns[z].ColumnName != "DisplayCol")
                {
                    tabl.Columns.RemoveAt(z);
                }
            }
            // DisplayMember is the combined text and ValueMember the grade code, so the cell value
            // stays the code while the text shows the name.
            editor.DataSource = tabl;

            editor.DisplayMember = "DisplayCol";
            editor.ValueMember = "VipGrade";

            editor.NullText = "";

            // PopulateColumns creates one drop-down column per table column; hiding the two source
            // columns leaves only DisplayCol visible.
            editor.PopulateColumns();
            editor.Columns["VipGrade"].Visible = false;
            editor.Columns["VipGradeName"].Visible = false;

            // Typing is disabled, so a grade can only be picked from the list.
            editor.TextEditStyle = TextEditStyles.DisableTextEditor;

            // Attached to the VipGrade column, so only that column uses the drop-down.
            gvPromo.Columns["VipGrade"].ColumnEdit = editor;
        }

        /// <summary>
        /// Delete, post and cancel each act on the server by _BillID and the user id; ButtonsClick
        /// handles confirmation, right checks and refreshing the screen.
        /// </summary>
        private void ButtonDeleteMethod()
        {
            SPromoEx.DeleteByID(_BillID, this.MainConsole.globalRegent.UserID);
            Common.Utility.ShowMessage("删除成功", "提示信息");
        }

        private void ButtonPostMethod()
        {
            SPromoEx.Post(_BillID, this.MainConsole.globalRegent.UserID);
            Common.Utility.ShowMessage("审核成功", "提示信息");
        }

        /// <summary>
        /// Saves the loaded DataSet as a new bill: isEdit is false and SetBillData is not called,
        /// so the copy takes _DsMain as it stands.
        /// </summary>
        private void ButtonCopyMethod()
        {
            if (this._BillID == string.Empty)
            {
                Common.Utility.ShowMessage("请选择需要复制的单据!", "提示");
                return;
            }

            // Copying is refused when the bill has an Operator that differs from the current user;
            // an empty Operator allows it.
            if (this._DsMain != null && this._DsMain.Tables[0].Rows.Count > 0)
                if ((GenericObject.ConvertToString(this._DsMain.Tables[0].Rows[0]["Operator"]) != this.MainConsole.globalRegent.UserID) &&
                    (GenericObject.ConvertToString(this._DsMain.Tables[0].Rows[0]["Operator"]) != ""))
                {
                    Common.Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
                    return;
                }

            if (XtraMessageBox.Show("确认复制当前单据吗?", "询问", MessageBoxButtons.YesNo)
                == DialogResult.Yes)
            {
                // Save returns the new bill's id, which is shown in the next question.
                string newBillID = SPromoEx.Save(_DsMain, false, promoMainInfo1.SPromoID, this.MainConsole.globalRegent.UserID);

                if (XtraMessageBox.Show(string.Format("生成单据[{0}],是否定位该单？", newBillID), "询问", MessageBoxButtons.YesNo)
                     == DialogResult.Yes)
                {
                    _BillID = newBillID;
                    // Only when the user agrees is the new bill made current and reloaded;
                    // otherwise the original stays on screen.
                    DisplayData(newBillID);

                    ((ShopButtonTools)(this[ToolsPosition.Bottom])).IsPosted = this._IsPosted;
                    ((ShopButtonTools)(this[ToolsPosition.Bottom])).SetButtons("NormalState");
                }
            }
        }


        /// <summary>
        /// After the server cancel, an operation log entry is written with the bill id.
        /// </summary>
        private void ButtonCancelMethod()
        {
            SPromoEx.Cancel(_BillID, this.MainConsole.globalRegent.UserID);
            Common.Utility.ShowMessage("取消成功", "提示信息");

            Torvoza.Eip.BusinessCommon.RecordOperateLogData(0, "RentaNor.dll", "VIP生日促销(按等级)", "取消", this._BillID, "");
        }
        #endregion

        #region 按钮实现
        /// <summary>
        /// Handles every bottom-toolbar button by name; the return value reports whether the action
        /// went ahead, and is false when a confirmation was declined or a save failed.
        /// </summary>
        public override bool ButtonsClick(ButtonRegent button, EventArgs e)
        {
            bool boolRe = true;
            // The base handler runs first; its return value is not used.
            base.ButtonsClick(button, e);

            switch (button.ButtonName)
            {
                case "Display":
                    //列表显示
                    //修改单据状态为显示，使保存按钮失效
                    _BillState = WsRegentModule.ObjectState.Lookup;

                    // For Display the event args carry the bill id chosen in the list as
                    // ObjectRegent.
                    _BillID = (string)((ObjectEventArgs)e).ObjectRegent;
                    DisplayData(_BillID);

                    ((ShopButtonTools)(this[ToolsPosition.Bottom])).IsPosted = this._IsPosted;
                    ((ShopButtonTools)(this[ToolsPosition.Bottom])).IsCancel = this._IsCancel;
                    ((ShopButtonTools)(this[ToolsPosition.Bottom])).SetButtons("NormalState");

                    SetControlStatus(false);

                    break;
                case "Add":
                    //新增
                    _BillState = WsRegentModule.ObjectState.New;
                    ((ShopButtonTools)(this[ToolsPosition.Bottom])).IsReset = false;

                    SetControlStatus(true);

                    ClearUI();

                    // A new bill number is requested with prefix "S" from the SPromoEx.SPromoID
                    // sequence and becomes both _BillID and the shown id.
                    _BillID = Torvoza.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "");
                    promoMainInfo1.SPromoID = _BillID;

                    promoMainInfo1.SPromoExTypeID = Common.Utility.GetSPromoExTypeByID(SPromoTypeID);
                    HaveCustomerRight = true;
                    break;

                case "Modify":
                    //编辑单据
                    _BillState = WsRegentModule.ObjectState.Modify;
                    // SetControlStatus runs after the state is set, because it reads _BillState to
                    // enable the overlap button for Modify.
                    SetControlStatus(true);

                    ((ShopButtonTools)(this[ToolsPosition.Bottom])).IsReset = false;

                    break;
                case "Delete":
                    //删除
                    if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo,
                         MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                        == DialogResult.Yes)
                    {
                        // The store-right check runs only after the user confirms; without the
                        // right nothing is deleted.
                        if (!HaveCustomerRight)
                        {
                            Regent.Common.Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
                            break;
                        }

                        ((ShopButtonTools)(this[ToolsPosition.Bottom])).IsReset = true;

                        ((BillOperateEventArgs)e).BillID = _BillID;
                        // The bill id is handed back to the toolbar through the event args before
                        // the delete, and the screen is then cleared.
                        ButtonDeleteMethod();
                        ClearUI();
                    }
                    else
                        boolRe = false;
                    break;

                case "Post":
                    //审核
                    if (XtraMessageBox.Show("请确认是否审核", "询问", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                       == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Regent.Common.Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
                            break;
                        }

                        // The tag is set red at once, then DisplayData reloads the bill so
                        // _IsPosted and the toolbar follow the server's state.
                        ButtonPostMethod();

                        txtIsPostedTag.Text = "审核";
                        txtIsPostedTag.ForeColor = Color.Red;
                        txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;

                        DisplayData(_BillID);
                        ((ShopButtonTools)(this[ToolsPosition.Bottom])).IsPosted = this._IsPosted;
                        ((ShopButtonTools)(this[ToolsPosition.Bottom])).SetButtons("NormalState");
                    }
                    else
                        boolRe = false;
                    break;

                case "Save":
                    //保存
                    boolRe = ButtionSaveMethod();
                    // On success the form returns to Lookup and locks its controls; on failure the
                    // state stays editable so the user can fix the data.
                    if (boolRe)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("保存成功", "提示",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Asterisk);
                        //单据为锁定状态
                        _BillState = WsRegentModule.ObjectState.Lookup;
                        SetControlStatus(false);

                        ((ShopButtonTools)(this[ToolsPosition.Bottom])).IsPosted = this._IsPosted;
                        ((ShopButtonTools)(this[ToolsPosition.Bottom])).SetButtons("NormalState");
                    }
                    break;

                case "Reset":
                    //撤消                    
                    if (XtraMessageBox.Show("请确认是否撤消", "询问", MessageBoxButtons.YesNo,
                      MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                       == DialogResult.Yes)
                    {
                        _BillState = WsRegentModule.ObjectState.Lookup;

                        ((ShopButtonTools)(this[ToolsPosition.Bottom])).IsReset = true;

                        // Reloads the bill by the shown id, replacing _DsMain and discarding all
                        // unsaved edits; for an unsaved new bill this returns the screen to
                        // defaults.
                        DisplayData(promoMainInfo1.SPromoID);

                        SetControlStatus(false);
                    }
                    else
                        boolRe = false;
                    break;

                case "Print":
                    //打印                    

                    break;

                case "Cancel":
                    //取消
                    if (XtraMessageBox.Show("请确认是否取消", "询问", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                        == DialogResult.Yes)
                    {
                        if (!HaveCustomerRight)
                        {
                            Regent.Common.Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
                            break;
                        }

                        // After cancelling, DisplayData refreshes _IsPosted and _IsCancel for the
                        // toolbar, and the cancel tag is then forced red.
                        ButtonCancelMethod();

                        DisplayData(_BillID);
                        ((ShopButtonTools)(this[ToolsPosition.Bottom])).IsPosted = this._IsPosted;
                        ((ShopButtonTools)(this[ToolsPosition.Bottom])).IsCancel = this._IsCancel;
                        ((ShopButtonTools)(this[ToolsPosition.Bottom])).SetButtons("NormalState");

                        txtIsCancelTag.Text = "取消";
                        txtIsCancelTag.ForeColor = Color.Red;
                        txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
                    }

                    break;

                case "Close":
                    //关闭                   
                    this.MainConsole.Close();
                    break;

                case "Copy":
                    //复制单据                     
                    ButtonCopyMethod();

                    break;

                default:

                    break;
            }

            return boolRe;
        }
        #endregion



        /// <summary>
        /// Keys from the console are passed on as unhandled.
        /// </summary>
        public override void KeyDownFromConsole(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            e.Handled = false;
        }

        /// <summary>
        /// Keyboard editing for the promotion grid: Down on the last row adds a row, and Delete
        /// removes the focused row after confirmation.
        /// </summary>
        private void gvPromo_KeyDown(object sender, KeyEventArgs e)
        {

            // A new row is added only while the grid is editable and focus is on the last row, or
            // when the grid is empty; with 3 rows that means FocusedRowHandle 2.
            if (e.KeyCode == Keys.Down)
            {
                if (gvPromo.OptionsBehavior.Editable &&
                    (gvPromo.FocusedRowHandle == gvPromo.RowCount - 1 || gvPromo.RowCount == 0))
                {
                    // PostEditor commits the open cell before the new row is created, so the value
                    // being typed is kept.
                    gvPromo.PostEditor();
                    gvPromo.AddNewRow();
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Deleting does nothing on an empty grid or while the bill is not in an editing
                // state.
                if (gvPromo.RowCount == 0)
                {
                    return;
                }

                if (!gvPromo.OptionsBehavior.Editable)
                {
                    return;
                }

                if (XtraMessageBox.Show("请确认是否删除", "询问", MessageBoxButtons.YesNo,
                   MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                  == DialogResult.Yes)
                {
                    gvPromo.DeleteRow(gvPromo.FocusedRowHandle);
                }
            }
        }

        /// <summary>
        /// Fills new rows with zeros; a zero ConditionQuantity must be changed or checkPromoMathod
        /// stops the save.
        /// </summary>
        private void gvPromo_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {

            gvPromo.SetRowCellValue(e.RowHandle, "ConditionQuantity", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "Surcharge", 0);
            gvPromo.SetRowCellValue(e.RowHandle, "Price", 0);
        }

        /// <summary>
        /// Rejects an edit when the value already appears as a ConditionQuantity in the grid, so
        /// two rows cannot share one condition quantity.
        /// </summary>
        private void gvPromo_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // An edit already marked invalid is left unchanged and its first error is kept.
            if (!e.Valid)
            {
                return;
            }

            string strNew = Convert.ToString(e.Value);

            // The value is compared as text, so the check is only as exact as that text.
            bool isDuplicate = Common.Utility.IsExistsSameRecord(dgPromo, gvPromo, "ConditionQuantity", strNew);

            if (isDuplicate)
            {
                e.Valid = false;
                e.ErrorText = "数量(条件)不能重复,请检查！";
            }
        }

        /// <summary>
        /// Opens the overlap dialog with the bill's id and the same overlap table bound to
        /// dgRepeat.
        /// </summary>
        private void btnRepeat_Click(object sender, EventArgs e)
        {
            FormGetOverlap frm = new FormGetOverlap(this.promoMainInfo1.SPromoID, _DsMain.Tables["SPromoExOverlap"]);
            frm.ShowDialog();
        }

        /// <summary>
        /// Opening the promotion method tab is refused when the user lacks rights for this bill's
        /// stores; every other tab opens freely.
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

        #region 中间条拉动调整界面大小
        /// <summary>
        /// y holds the mouse Y inside the tab control at the press that starts dragging its edge.
        /// </summary>
        int y;
        /// <summary>
        /// True between a left press and release on the tab control, so that MouseMove resizes only
        /// during a drag.
        /// </summary>
        bool IsRestSize = false;
        /// <summary>
        /// A left press starts a drag and records where it began.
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
        /// Dragging moves the tab control's top edge: it moves down by the mouse offset d = e.Y - y
        /// and its height shrinks by the same d, so its bottom stays put.
        /// </summary>
        private void tabControlRegent1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && IsRestSize)
            {
                // Limits: the height must stay above 25 and the top above 50. For example, with
                // height 160, top 316, y 10 and e.Y 4, d is -6, which gives height 166 and top
                // 310, so both limits hold.
                if (tabControlRegent1.Height + y - e.Y > 25
                   && tabControlRegent1.Location.Y + e.Y - y > 50)
                {
                    tabControlRegent1.Height += y - e.Y;
                    tabControlRegent1.Location.Offset(0, e.Y - y);
                    // The new location puts X at 0 and the top at its old Y plus d.
                    tabControlRegent1.Location = new Point(0, tabControlRegent1.Location.Y + e.Y - y);
                }

                // The anchor stays at the press point, because the control moves with the cursor
                // and the cursor stays at that point relative to the control.
            }
        }
        /// <summary>
        /// Releasing the left button ends the drag, so later moves do not resize the control.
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
