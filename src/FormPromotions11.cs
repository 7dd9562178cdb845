/*
 * Loads, edits, saves, posts, cancels, deletes and copies promotion bills of type "11", whose
 * rules are rows pairing a payment ID with a discount. DisplayData fetches the bill into _DsMain
 * and binds its tables straight to the child controls and grids, so on-screen edits land in those
 * tables. ButtonsClick dispatches toolbar actions and keeps _BillState, which decides whether a
 * save is an insert or an update and whether the overlap button is enabled. On save, CheckSaveData
 * runs first, SetBillData writes the master and property rows into _DsMain, and a copy without the
 * PaymentName column goes to SPromoEx.Save before the bill is reloaded. A left-button drag on the
 * tab control also resizes it vertically.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Dorvitec.Common;
using Dorvitec.Generic;
using Dorvitec.Pos;
using Dorvitec.Windows;
using Torvoza.Controls;
using Torvoza.Fgs.Agent;
using Torvoza.Eip;
using ObjectState = Dorvitec.Generic.WsDorvitecModule.ObjectState;
using WsDorvitecGeneric = Dorvitec.Generic.WsDorvitecGeneric;

namespace RentaNor {
	/// <summary>
	/// 付款方式促销
	/// </summary>
	public partial class FormPromotions11 : AreaWorkBase {
		/// <summary>
		/// Module key passed to both the lookup tool and the button toolbar in LoadThisWorkToFrame.
		/// </summary>
		private const string ModuleID = "SpromoRetailPayment";
		/// <summary>
		/// Promotion type written into every saved master row, given to the find dialog as its type
		/// filter, and used for the type text of a new bill.
		/// </summary>
		private const string SPromoTypeID = "11";
		/// <summary>
		/// ID of the bill on screen. Display, Add, Save and Copy set it. Delete, Post and Cancel
		/// read it, and SetBillData stamps it on every property row. It stays empty until a bill is
		/// chosen, which ButtonCopyMethod checks.
		/// </summary>
		private string _BillID = "";
		private WebServiceDorvitecGeneric wsDorvitecGeneric = new WebServiceDorvitecGeneric();
		private WsDorvitecGeneric.Customer[] _Customers;
		/// <summary>
		/// Posted and cancelled flags read from the master row in DisplayData. They drive the two
		/// status tags and are pushed into the toolbar before SetButtons. ClearUI sets both back to
		/// false.
		/// </summary>
		private bool _IsPosted = false;
		private bool _IsCancel = false;
		private LookupGridTools _FindTools;
		/// <summary>
		/// Data set of the bill on screen, replaced on every DisplayData. Controls and both grids
		/// are bound to its tables, so edits go straight into it. It is null until the first
		/// DisplayData, which ClearUI guards against.
		/// </summary>
		private DataSet _DsMain;
		private DataSet _MasterData = new DataSet();
		/// <summary>
		/// Result of the shop-right check for the loaded bill. When false, Delete, Post and Cancel
		/// stop with a message and the payment-rule tab cannot be opened. Add sets it back to true
		/// for a new bill.
		/// </summary>
		private bool HaveCustomerRight = true;
		public static AreaWorkBase MyAreaWorkBase = null;
		/// <summary>
		/// Pointer Y, in tab control coordinates, at the left-button press that starts a resize
		/// drag.
		/// </summary>
		private int y;
		private string _handleBill = "";
		/// <summary>
		/// True from a left press on the tab control until the left release; MouseMove resizes only
		/// while it is set.
		/// </summary>
		private bool IsRestSize = false;

		/// <summary>
		/// Builds the controls, attaches the tools, then locks editing. LoadThisWorkToFrame must
		/// run before SetControlStatus, because SetControlStatus sets _FindTools.Enabled.
		/// </summary>
		public FormPromotions11(FormConsoleBase parentForm) {
			InitializeComponent();
			MainConsole = parentForm;
			LoadThisWorkToFrame();
			SetControlStatus(false);

		}
		/// <summary>
		/// Same as the other constructor, but it keeps a bill ID that the Load handler opens
		/// straight after the empty load.
		/// </summary>
		public FormPromotions11(FormConsoleBase parentForm, string handleBill) {
			_handleBill = handleBill;
			InitializeComponent();
			MainConsole = parentForm;
			LoadThisWorkToFrame();
			SetControlStatus(false);

		}                

		/// <summary>
		/// 加载工具条、查询控件
		/// </summary>
		private void LoadThisWorkToFrame() {
			// Attaches a lookup tool on the left and a button toolbar on the top, both keyed by
			// ModuleID, then loads the extra menu items. Exceptions are caught and shown, so
			// construction continues even if a tool fails.
			DevExpress.Utils.WaitDialogForm wf = null;
			try {
				Language = MainConsole.globalDorvitec.LanguageID;
				// Existing tools are cleared first so the indexer assignments below replace them
				// rather than adding to them.
				ClearWorkTools();
				_FindTools = new LookupGridTools(this, ModuleID);
				_FindTools.WorkType = ShopWorkType.PromotionPaymentAllow;
				this[ToolsPosition.Left] = _FindTools;
				// Row focus changes in the lookup tool open the search dialog in
				// LookupGridTools_FocusedRowChanged.
				_FindTools.FocusedRowChanged += new EventHandler<ObjectEventArgs>(LookupGridTools_FocusedRowChanged);

				this[ToolsPosition.Top] = new ShopButtonTools(this, ModuleID);
				ShopButtonTools tool = (ShopButtonTools)this[ToolsPosition.Top];      // 工具条
				tool.ShowExportButton = false;
				tool.ShowImportButton = false;
				tool.ShowPrintButton = false;
				tool.ShowBarcodeButton = false;
				// The cancel button appears only for users with the SpromoExUndoAction right, copy
				// is always shown, and export, import, print and barcode are hidden.
				tool.ShowCancelButton = GlobalDorvitec.GlobalDorvitecObject.RightListObject.IsHaveModuleRight("SpromoExUndoAction");
				tool.ShowCopyButton = true;
				// 增加菜单
				LoadWorkTools();
			} catch (Exception err) {
				ExceptionManager.ShowMessage(err.Message, Text, err.ToString());
			} finally {
				if (wf != null) wf.Close();
				wf = null;
			}
		}

		/// <summary>
		/// Opens the promotion search dialog limited to this type. On OK it clears the lookup
		/// tool's rows and refills them from the search result, mapping SPromoID to Bill and
		/// turning the three dates into yyyy-MM-dd text. On any other result the rows stay as they
		/// were.
		/// </summary>
		private void LookupGridTools_FocusedRowChanged(object sender, ObjectEventArgs e) {
			FindPromo dlg = new FindPromo(MainConsole.globalDorvitec);
			dlg.Type = SPromoTypeID;
			if (dlg.ShowDialog() == DialogResult.OK) {
				DataTable table = SPromoEx.Find(dlg.FilterTable);
				DataTable dtFind = _FindTools.DataSource;
				dtFind.Rows.Clear();
				DataRow row;
				foreach (DataRow r in table.Rows) {
					row = dtFind.NewRow();
					row["Bill"] = r["SPromoID"];
					row["Posted"] = r["Posted"];
					// The date columns must hold values, since Convert.ToDateTime throws on
					// DBNull; for example 2024-03-05 10:00 becomes "2024-03-05".
					row["Date"] = Convert.ToDateTime(r["SPromo_Date"]).ToString("yyyy-MM-dd");
					row["Remark"] = r["Remark"];
					row["Description"] = r["Description"];
					row["SPromoTypeName"] = r["SPromoTypeName"];
					row["Cancel"] = r["Cancel"];
					row["TakeEffectDate"] = Convert.ToDateTime(r["TakeEffectDate"]).ToString("yyyy-MM-dd");
					row["LapseDate"] = Convert.ToDateTime(r["LapseDate"]).ToString("yyyy-MM-dd");
					dtFind.Rows.Add(row);
				}
				_FindTools.DataSource = dtFind;
			}
		}

		/// <summary>
		/// Loads an empty bill first so _DsMain exists and dgPromo and dgRepeat are bound before
		/// GridSetting looks up their columns by name. It then clears and locks the form. A bill ID
		/// passed to the constructor is loaded after that, and the toolbar is set to its normal
		/// state with that bill's posted flag.
		/// </summary>
		private void FormPromotions8_Load(object sender, EventArgs e) {
			DisplayData("");
			GridSetting();
			ClearUI();
			SetControlStatus(false);
			if (_handleBill != "") {
				_BillID = _handleBill;
				DisplayData(_handleBill);
				((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
				((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
			}

		}


		/// <summary>
		/// Resets every child control and the option boxes, and empties the overlap and
		/// payment-rule tables of the current data set. It also returns both status tags to their
		/// blue unposted and uncancelled look. It leaves _BillID and _BillState alone, so callers
		/// set those themselves. Decimal digits reset to "2" here, while the designer starts the
		/// editor at 1.
		/// </summary>
		private void ClearUI() {
			promoOptions1.Reset();
			promoMainInfo1.Reset();
			promoCustomerCondition1.Reset();
			promoGoodsCondition1.Reset();
			promoGoodsCondition2.Reset();
			promoVIPCondition1.Reset();
			showDataControl1.Reset();
			txtDecimalDigits.Text = "2";
			// Before the first DisplayData there is no data set whose tables could be cleared.
			if (_DsMain != null) {
				_DsMain.Tables["SPromoExOverlap"].Rows.Clear();
				_DsMain.Tables["SPromoExSpType11"].Rows.Clear();
			}
			_IsPosted = false;
			_IsCancel = false;
			chkOverlayAll.Checked = false;
			chkRestoreDpPrice.Checked = false;
			txtIsPostedTag.Text = "未审核";
			txtIsPostedTag.ForeColor = Color.Blue;
			txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;
			txtIsCancelTag.Text = "未取消";
			txtIsCancelTag.ForeColor = Color.Blue;
			txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;
		}

		/// <summary>
		/// Switches between viewing and editing. Every input follows enabled, and the lookup tool
		/// takes the opposite value, so bills can be picked only while the form is locked.
		/// </summary>
		private void SetControlStatus(bool enabled) {
			promoOptions1.Enabled = enabled;
			promoMainInfo1.Enabled = enabled;
			promoCustomerCondition1.SetControlStatus(enabled);
			promoGoodsCondition1.SetControlStatus(enabled);
			promoGoodsCondition2.SetControlStatus(enabled);
			promoVIPCondition1.SetControlStatus(enabled);
			gvPromo.OptionsBehavior.Editable = enabled;
			chkLoopCalculate.Enabled = enabled;
			txtDecimalDigits.Enabled = enabled;

			// The overlap button follows the bill state, not enabled. Modify sets Update, so the
			// button is on, and Save, Display and Reset set View and Add sets Insert, so it is
			// off. In practice it is usable only while a stored bill is being modified.
			if (_BillState == ObjectState.Update) {
				btnRepeat.Enabled = true;
			}
			else {
				btnRepeat.Enabled = false;
			}
			_FindTools.Enabled = !enabled;

			chkOverlayAll.Enabled = enabled;
			chkRestoreDpPrice.Enabled = enabled;
		}

		/// <summary>
		/// Validates the input, copies screen values into _DsMain and checks the user's shop
		/// rights. It then saves a trimmed copy and reloads the bill by the ID the save returns. It
		/// returns false, with nothing saved, when validation or the right check fails.
		/// </summary>
		private bool ButtionSaveMethod() {
			if (!CheckSaveData()) {
				return false;
			}
			SetBillData(_DsMain);
			// The customer table is copied because a DataTable can belong to only one DataSet; the
			// original stays bound in _DsMain.
			DataTable dt = _DsMain.Tables["SPromoExCustomer"].Copy();
			DataSet dsCus = new DataSet();
			dsCus.Tables.Add(dt);
			if (!SPromoEx.CheckCustomerRight(MainConsole.globalDorvitec.UserID, dsCus)) {
				Dorvitec.Common.Utility.ShowMessage("当前用户的店铺权限不足，不允许保存", "提示");
				return false;
			}
			//SPromoExSpType11.PaymentName列保存时需要清除
			DataSet ds = _DsMain.Copy();
			// Working on a copy lets PaymentName be removed for the save while the bound table in
			// _DsMain keeps the column the grid shows.
			if (ds.Tables.Contains("SPromoExSpType11")) {
				if (ds.Tables["SPromoExSpType11"].Columns.Contains("PaymentName")) {
					ds.Tables["SPromoExSpType11"].Columns.Remove("PaymentName");
				}
			}
			bool isUpdate = false;

			// Only a bill opened with Modify is saved as an update; a bill started with Add is in
			// Insert state and is saved as new.
			if (_BillState == ObjectState.Update) {
				isUpdate = true;

			}
			// The returned ID replaces _BillID and the header ID, and the reload rebinds every
			// control to the stored data.
			_BillID = SPromoEx.Save(ds, isUpdate, promoMainInfo1.SPromoID, MainConsole.globalDorvitec.UserID);
			promoMainInfo1.SPromoID = _BillID;
			DisplayData(_BillID);
			return true;
		}

		/// <summary>
		/// Checks run in a fixed order and stop at the first failure, showing a message. The order
		/// is: year, month and day lists when SpDateType is 2, effect date not after lapse date,
		/// BalanceDiscount in (0, 1], priority set, payment rules, then shops. For example a
		/// BalanceDiscount of 1 passes, while 0 or 1.2 fails.
		/// </summary>
		private bool CheckSaveData() {
			if (promoMainInfo1.SpDateType == 2) {
				if (!GenericObject.IsHasRow(promoMainInfo1.YearDataSource)) {
					Dorvitec.Common.Utility.ShowMessage("请选择促销年份", "数据检查");
					return false;
				}
				if (!GenericObject.IsHasRow(promoMainInfo1.MonthDataSource)) {
					Dorvitec.Common.Utility.ShowMessage("请选择促销月份", "数据检查");
					return false;
				}
				if (!GenericObject.IsHasRow(promoMainInfo1.DayDataSource)) {
					Dorvitec.Common.Utility.ShowMessage("请选择促销日期", "数据检查");
					return false;
				}
			}
			if (promoMainInfo1.TakeEffectDate > promoMainInfo1.LapseDate) {
				Dorvitec.Common.Utility.ShowMessage("失效日期不能小于生效日期", "数据检查");
				return false;
			}
			if (promoMainInfo1.BalanceDiscount > 1 || promoMainInfo1.BalanceDiscount <= 0) {
				Dorvitec.Common.Utility.ShowMessage("商场额计算折扣要大于0并且不能大于1", "数据检查");
				return false;
			}
			if (promoMainInfo1.Priority == "") {
				Dorvitec.Common.Utility.ShowMessage("优先级必须设置", "数据检查");
				return false;
			}

			// A failed payment-rule check selects tab index 3, the page holding the payment grid.
			if (!checkPromoMathod()) {
				Dorvitec.Common.Utility.ShowMessage("付款方式，折扣", "数据检查");
				tabControlDorvitec1.SelectedTabPageIndex = 3;
				return false;
			} else {
				// With no shop rows, a non-agent user may confirm saving for all shops, while
				// agent mode requires shops. Either refusal switches to the shop tab at index 0.
				if (!checkCustomer()) {
					if (!GlobalDorvitec.IsAgentMode) {
						if (Dorvitec.Common.Utility.ShowMessage("没有选择促销店铺，是否按所有店铺进行促销?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
							tabControlDorvitec1.SelectedTabPageIndex = 0;
							return false;
						}
					}
					else {
						Dorvitec.Common.Utility.ShowMessage("请选择促销店铺", "");
						tabControlDorvitec1.SelectedTabPageIndex = 0;
						return false;
					}
				}
			}

			return true;
		}

		//检查付款方式和折扣
		private bool checkPromoMathod() {
			// Passes only when the bound payment table has rows and every row not marked Deleted
			// has a non-empty PaymentID and a non-zero Discount. For example, rows ("1", 0.9) and
			// ("2", 0) fail on the second row.
			DataTable dt = (DataTable)dgPromo.DataSource;
			if (!GenericObject.IsHasRow(dt)) {
				return false;
			}
			string paymentID = "";
			decimal discount = 0;
			foreach (DataRow row in dt.Rows) {
				// Fields of a deleted DataRow cannot be read in their current version and would
				// throw, so such rows are skipped.
				if (row.RowState == DataRowState.Deleted) {
					continue;
				}
				paymentID = GenericObject.ConvertToString(row["PaymentID"]);
				discount = GenericObject.ConvertToDecimal(row["Discount"]);
				if (paymentID == "" || discount == 0) {
					return false;
				}
			}

			return true;
		}
		// 检查店铺信息
		private bool checkCustomer() {
			// True when the table bound to the shop page has rows; CheckSaveData treats false as
			// no shop chosen.
			DataTable dt = _DsMain.Tables["SPromoExCustomer"];
			if (!GenericObject.IsHasRow(dt)) {
				return false;
			}
			return true;
		}
		// 检查货品条件
		private bool checkGoodsCondition() {
			DataTable dt = _DsMain.Tables["SPromoExGoodsCondition"];
			if (!GenericObject.IsHasRow(dt)) {
				return false;
			}
			return true;
		}
		// 检查货品内容
		private bool checkGoodsContent() {
			DataTable dt = _DsMain.Tables["SPromoExGoodsContent"];
			if (!GenericObject.IsHasRow(dt)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Rebuilds the single master row and the whole property table from the screen on every
		/// save, so old property rows never pile up. Properties are name/value rows: eight flags
		/// stored as "1" or "0", the decimal digits as typed, then three integers, twelve rows in
		/// all.
		/// </summary>
		private void SetBillData(DataSet ds) {
			ds.Tables["SPromoEx"].Rows.Clear();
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
			row["ChannelID"] = GlobalDorvitec.ChannelID;
			row["Priority"] = promoMainInfo1.Priority;
			row["Exclusive"] = promoMainInfo1.Exclusive;
			ds.Tables["SPromoExProp"].Rows.Clear();
			// The bools and propertyNames arrays are paired by index, so a new option must go in
			// at the same position in both; DisplayData reads each one back by the same name.
			bool[] bools = { promoOptions1.CantExchange, promoOptions1.CantUseValueCard, promoOptions1.OnlyVip, promoOptions1.VipNotDiscount, promoOptions1.VipNotIntegral, chkLoopCalculate.Checked,chkOverlayAll.Checked,chkRestoreDpPrice.Checked };
			string[] propertyNames = { "CantExchange", "CantUseValueCard", "OnlyVip", "VipNotDiscount", "VipNotIntegral", "LoopCalculate","OverlayAll","RestoreDpPrice" };
			for (int i = 0; i < bools.Length; i++) {
				DataRow rowProperty = ds.Tables["SPromoExProp"].NewRow();
				ds.Tables["SPromoExProp"].Rows.Add(rowProperty);
				// Property rows carry _BillID while the master row takes the header's SPromoID;
				// after Add both hold the same new number.
				rowProperty["SPromoID"] = _BillID;
				rowProperty["Name"] = propertyNames[i];
				rowProperty["Value"] = bools[i] ? "1" : "0";
			}
			//*** 小数位数
			DataRow row1 = ds.Tables["SPromoExProp"].NewRow();
			ds.Tables["SPromoExProp"].Rows.Add(row1);
			row1["SPromoID"] = _BillID;
			row1["Name"] = "DecimalDigits";
			// Stored as the raw text of the editor, whose mask admits only digit characters.
			row1["Value"] = txtDecimalDigits.Text;
			// propertyNames is reused for the integer options, again paired by index with ints.
			int[] ints = { promoMainInfo1.SpDateType, promoGoodsCondition1.GroupType, promoGoodsCondition2.GroupType };
			propertyNames = new string[] { "SpDateType", "GoodsConditionGroupType", "GoodsContentGroupType" };
			for (int i = 0; i < ints.Length; i++) {
				DataRow rowProperty = ds.Tables["SPromoExProp"].NewRow();
				ds.Tables["SPromoExProp"].Rows.Add(rowProperty);
				rowProperty["SPromoID"] = _BillID;
				rowProperty["Name"] = propertyNames[i];
				rowProperty["Value"] = ints[i];
			}

		}
		/// <summary>
		/// 显示数据
		/// </summary>
		/// <param name="id"></param>
		private void DisplayData(string id) {
			// Loads the bill with the given ID and rebinds every control to the new data set; the
			// form load passes "" to get the empty table layout. Header fields and the two flags
			// come from the first row of the first table. When that table has no rows, ClearUI
			// resets the screen instead. Options are then read by name from the property table.
			_DsMain = SPromoEx.SelectByID(id);
			if (tabControlDorvitec1.SelectedTabPageIndex != 0) {
				tabControlDorvitec1.SelectedTabPageIndex = 0;
			}
			// The right is checked against the ID, so it is recomputed on every load, including
			// the empty one at form load.
			HaveCustomerRight = SPromoEx.CheckCustomerRight(MainConsole.globalDorvitec.UserID, id);

			if (_DsMain.Tables[0].Rows.Count > 0) {
				DataRow masterRow = _DsMain.Tables[0].Rows[0];
				string promoType = GenericObject.ConvertToString(masterRow["SPromoTypeID"]);
				promoMainInfo1.SPromoExTypeID = Dorvitec.Common.Utility.GetSPromoExTypeByID(promoType);
				promoMainInfo1.SPromoID = GenericObject.ConvertToString(masterRow["SPromoID"]);
				promoMainInfo1.Description = GenericObject.ConvertToString(masterRow["Description"]);
				promoMainInfo1.Manual_ID = GenericObject.ConvertToString(masterRow["Manual_ID"]);
				promoMainInfo1.Remark = GenericObject.ConvertToString(masterRow["Remark"]);
				promoMainInfo1.SPromo_Date = Convert.ToDateTime(masterRow["SPromo_Date"]);
				promoMainInfo1.TakeEffectDate = Convert.ToDateTime(masterRow["TakeEffectDate"]);
				promoMainInfo1.LapseDate = Convert.ToDateTime(masterRow["LapseDate"]);
				promoMainInfo1.BalanceDiscount = GenericObject.ConvertToDecimal(masterRow["BalanceDiscount"]);
				promoMainInfo1.Exclusive = GenericObject.ConvertToBoolean(masterRow["Exclusive"]);
				promoMainInfo1.Priority = GenericObject.ConvertToString(masterRow["Priority"]);
				_IsPosted = GenericObject.ConvertToBoolean(masterRow["Posted"]);
				_IsCancel = GenericObject.ConvertToBoolean(masterRow["Cancel"]);
				Utility.ShowOperator(showDataControl1, masterRow);
            } else {
                ClearUI();
            }
			// This replaces the type text set from the master row above with the console's text,
			// on every load.
			promoMainInfo1.SPromoExTypeID = MainConsole.Text;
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
			chkLoopCalculate.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "LoopCalculate"));
			txtDecimalDigits.Text = GenericObject.ConvertToString(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "DecimalDigits"));
			chkOverlayAll.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "OverlayAll"));
			chkRestoreDpPrice.Checked = GenericObject.ConvertToBoolean(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "RestoreDpPrice"));
			promoCustomerCondition1.DataSource = _DsMain.Tables["SPromoExCustomer"];
			promoGoodsCondition1.DataSource = _DsMain.Tables["SPromoExGoodsCondition"];
			promoGoodsCondition1.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsConditionGroupType"));
			promoGoodsCondition2.DataSource = _DsMain.Tables["SPromoExGoodsContent"];
			promoGoodsCondition2.GroupType = GenericObject.ConvertToInt(Utility.GetPromoOption(_DsMain.Tables["SPromoExProp"], "GoodsContentGroupType"));
			// The payment grid is bound directly to this table, so grid edits and the names set in
			// the validator go into _DsMain and reach the save.
			dgPromo.DataSource = _DsMain.Tables["SPromoExSpType11"];
			promoVIPCondition1.DataSource = _DsMain.Tables["SPromoExVip"];
			if (_IsPosted) {
				txtIsPostedTag.Text = "审核";
				txtIsPostedTag.ForeColor = Color.Red;
				txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;
			}
			else {
				txtIsPostedTag.Text = "未审核";
				txtIsPostedTag.ForeColor = Color.Blue;
				txtIsPostedTag.Properties.Appearance.BorderColor = Color.Blue;
			}
			if (_IsCancel) {
				txtIsCancelTag.Text = "取消";
				txtIsCancelTag.ForeColor = Color.Red;
				txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
			}
			else {
				txtIsCancelTag.Text = "未取消";
				txtIsCancelTag.ForeColor = Color.Blue;
				txtIsCancelTag.Properties.Appearance.BorderColor = Color.Blue;
			}
			// The overlap grid shows the same table that btnRepeat_Click hands to FormGetOverlap.
			dgRepeat.DataSource = _DsMain.Tables["SPromoExOverlap"];
		}

		/// <summary>
		/// Captions and orders the payment grid columns, gives PaymentID a combo editor that lists
		/// each retail payment as id, full-width colon, name, and captions the overlap grid. The
		/// column lookups need the grids already bound, which the Load handler ensures by calling
		/// DisplayData first.
		/// </summary>
		private void GridSetting() {
			if (dgPromo.DataSource != null) {
				gvPromo.Columns["SPromoID"].Visible = false;
				gvPromo.Columns["PaymentID"].Caption = "付款方式编号";
				gvPromo.Columns["PaymentName"].Caption = "付款方式说明";
				gvPromo.Columns["Discount"].Caption = "折扣";
				// PaymentName is placed right after PaymentID; for example, PaymentID at visible
				// index 1 puts PaymentName at 2.
				gvPromo.Columns["PaymentName"].VisibleIndex = gvPromo.Columns["PaymentID"].VisibleIndex + 1;
			}
			gvPromo.OptionsCustomization.AllowSort = false;
			DevExpress.XtraEditors.Repository.RepositoryItemComboBox RepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			RepositoryItemComboBox.SelectedValueChanged += new EventHandler(ricb_SelectedValueChanged);
			gvPromo.Columns["PaymentID"].ColumnEdit = RepositoryItemComboBox;
			WsDorvitecGeneric.RetailPayment[] retailPaymentList = wsDorvitecGeneric.GetRetailPaymentList();
			if (retailPaymentList != null) {
				foreach (WsDorvitecGeneric.RetailPayment retailPayment in retailPaymentList) {
					// The full-width colon between id and name is what gvPromo_ValidatingEditor
					// splits on to get the id back.
					RepositoryItemComboBox.Items.Add(retailPayment.PaymentId + "：" + retailPayment.PaymentName);
				}
			}
          
            if (dgRepeat.DataSource != null) {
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


		private void ricb_SelectedValueChanged(object sender, EventArgs e) {
		}

		/// <summary>
		/// Deletes the bill by _BillID and reports success; ButtonsClick has already asked the user
		/// and checked shop rights.
		/// </summary>
		private void ButtonDeleteMethod() {
			SPromoEx.DeleteByID(_BillID, MainConsole.globalDorvitec.UserID);//删除单据
			Dorvitec.Common.Utility.ShowMessage("删除成功", "提示信息");
		}
		/// <summary>
		/// 审核
		/// </summary>
		private void ButtonPostMethod() {
			// Posts the bill by _BillID; ButtonsClick then reloads it so _IsPosted and the tag
			// follow the stored flag.
			SPromoEx.Post(_BillID, MainConsole.globalDorvitec.UserID);
			Dorvitec.Common.Utility.ShowMessage("审核成功", "提示信息");
		}
		/// <summary>
		/// 复制
		/// </summary>
		private void ButtonCopyMethod() {
			// Saves the loaded data set as a new bill after checking that a bill is chosen and
			// that it was made by the current user. The new ID comes back from the save, and the
			// user may switch to it.
			if (_BillID == String.Empty) {
				Dorvitec.Common.Utility.ShowMessage("请选择需要复制的单据!", "提示");
				return;
			}
			//二次确认，同时限制本人单据才能复制。
			if (_DsMain!=null  &&  _DsMain.Tables[0].Rows.Count > 0) {
				// An empty Operator also passes, so a bill with no operator can be copied by any
				// user.
				if (GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != MainConsole.globalDorvitec.UserID  &&  GenericObject.ConvertToString(_DsMain.Tables[0].Rows[0]["Operator"]) != "") {
					Dorvitec.Common.Utility.ShowMessage("不能复制非当前用户制作的单!", "提示");
					return;
				}
			}
			if (DevExpress.XtraEditors.XtraMessageBox.Show("确认复制当前单据吗?", "询问",MessageBoxButtons.YesNo) == DialogResult.Yes) {
				// The copy is taken from _DsMain as it stands, without SetBillData, so master and
				// property rows are saved as loaded or as last edited in the bound tables.
				DataSet ds = _DsMain.Copy();
				if (ds.Tables.Contains("SPromoExSpType11") && ds.Tables["SPromoExSpType11"].Columns.Contains("PaymentName")) {
					ds.Tables["SPromoExSpType11"].Columns.Remove("PaymentName");
				}
				string newId = SPromoEx.Save(ds, false, promoMainInfo1.SPromoID, MainConsole.globalDorvitec.UserID);
				if (DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("生成单据[{0}],是否定位该单？", newId), "询问", MessageBoxButtons.YesNo) == DialogResult.Yes) {
					_BillID = newId;
					DisplayData(newId);
					((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
					((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
				}
			}
		}
		/// <summary>
		/// 取消
		/// </summary>
		private void ButtonCancelMethod() {
			// Cancels the bill by _BillID, reports success, then writes an operation log entry for
			// that ID.
			SPromoEx.Cancel(_BillID, MainConsole.globalDorvitec.UserID);
			Dorvitec.Common.Utility.ShowMessage("取消成功", "提示信息");
			Torvoza.Eip.BusinessCommon.RecordOperateLogData(BusinessEnum.BusinessTypeEnum. 促销_促销取消, "RentaNor.dll", "付款方式促销", "取消", _BillID, "");
		}

		/// <summary>
		/// Dispatches toolbar buttons by name after the base class handles the click. Returns false
		/// when the user declines a confirmation or a save fails, and true otherwise, including
		/// when a right check stops Delete, Post or Cancel.
		/// </summary>
		public override bool ButtonsClick(ButtonDorvitec button, EventArgs e) {
			bool status = true;
			base.ButtonsClick(button, e);
			switch (button.ButtonName) {
				case "Display":
					// Display puts the form in View state, loads the chosen bill, passes its flags
					// to the toolbar and locks the inputs.
					_BillState = ObjectState.View;
					// For Display, the event args carry the bill ID in ObjectDorvitec.
					_BillID = (string)((Dorvitec.Generic.ObjectEventArgs)e).ObjectDorvitec;
					DisplayData(_BillID);
					((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
					((ShopButtonTools)this[ToolsPosition.Top]).IsCancel = _IsCancel;
					((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
					SetControlStatus(false);
					break;
				case "Add":       // 添加
					// Add enables the inputs before ClearUI, then gets a new number from
					// GetNewBillNo and writes it to both _BillID and the header.
					_BillState = ObjectState.Insert;
					((ShopButtonTools)this[ToolsPosition.Top]).IsReset = false;
					// 增加

					SetControlStatus(true);
					ClearUI();
					// The new number is only reserved on screen; nothing is stored until Save
					// inserts the bill in Insert state.
					_BillID = Torvoza.Fgs.Agent.Generic.GetNewBillNo("S", "SPromoEx", "SPromoID", "");
					promoMainInfo1.SPromoID = _BillID;
                    promoMainInfo1.SPromoExTypeID = Dorvitec.Common.Utility.GetSPromoExTypeByID(SPromoTypeID);
                    HaveCustomerRight = true;
					break;
				case "Modify":            // 修改
					// Modify only unlocks the loaded data; the state change also makes the overlap
					// button available.
					_BillState = ObjectState.Update;
					SetControlStatus(true);
					((ShopButtonTools)this[ToolsPosition.Top]).IsReset = false;
					break;
				case "Delete":            // 删除
					if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否删除", "询问",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != 
							DialogResult.Yes) {
						status = false;
						break;
					}
					// The right check follows the confirmation, so a user without rights is asked
					// first and then refused.
					if (!HaveCustomerRight) {
						Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许删除!", "提示");
						break;
					}
					((ShopButtonTools)this[ToolsPosition.Top]).IsReset = true;
					((Dorvitec.Windows.BillOperateEventArgs)e).BillID = _BillID;
					ButtonDeleteMethod();
					ClearUI();
					break;
				case "Post":
					if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否审核", "询问",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != 
							DialogResult.Yes) {
						status = false;
						break;
					}
					if (!HaveCustomerRight) {
						Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许审核!", "提示");
						break;
					}
					ButtonPostMethod();
					// The tag is set red here, and DisplayData below sets it again from the
					// reloaded Posted flag.
					txtIsPostedTag.Text = "审核";
					txtIsPostedTag.ForeColor = Color.Red;
					txtIsPostedTag.Properties.Appearance.BorderColor = Color.Red;
					DisplayData(_BillID);
					((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
					((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
					break;
				case "Save":            // 保存
					status = ButtionSaveMethod();
					if (status) {
						DevExpress.XtraEditors.XtraMessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						// After a successful save the form returns to View state and locks, and
						// the toolbar gets the reloaded posted flag.
						_BillState = ObjectState.View;
						SetControlStatus(false);
						((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
						((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
					}
					break;
				case "Reset":            // 撤消
					if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否撤消", "询问",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != 
							DialogResult.Yes) {
						status = false;
						break;
					}
					// Reset reloads by the header's SPromoID, so unsaved edits are replaced by
					// whatever is stored under that ID.
					_BillState = ObjectState.View;
					((ShopButtonTools)this[ToolsPosition.Top]).IsReset = true;
					DisplayData(promoMainInfo1.SPromoID);
					SetControlStatus(false);
					break;
				case "Print":       // 打印
					break;
				case "Cancel":       // 取消
					if (DevExpress.XtraEditors.XtraMessageBox.Show(
							"请确认是否取消", "询问",
							MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) {
						status = false;
						break;
					}
					if (!HaveCustomerRight) {
						Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许取消!", "提示");
						break;
					}
					ButtonCancelMethod();
					DisplayData(_BillID);
					((ShopButtonTools)this[ToolsPosition.Top]).IsPosted = _IsPosted;
					((ShopButtonTools)this[ToolsPosition.Top]).IsCancel = _IsCancel;
					((ShopButtonTools)this[ToolsPosition.Top]).SetButtons("NormalState");
					txtIsCancelTag.Text = "取消";
					txtIsCancelTag.ForeColor = Color.Red;
					txtIsCancelTag.Properties.Appearance.BorderColor = Color.Red;
					break;
				case "Close":            // 退出
					// Close shuts the console form that hosts this work area.
					MainConsole.Close();
					break;
				case "Copy":       // 复制
					ButtonCopyMethod();
					break;
				default:
					break;
			}
			return status;
		}


		/// <summary>
		/// 重载自父窗体的处理快捷键函数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void KeyDownFromConsole(object sender, KeyEventArgs e) {
			// Leaves console shortcut keys unhandled so they keep passing on.
			e.Handled = false;//如果为True的话，那么将无法向下传信息了
		}
		/// <summary>
		/// While the grid is editable, Down on the last row or in an empty grid posts the open
		/// editor and appends a row. Delete removes the focused row after confirmation and does
		/// nothing on an empty or locked grid.
		/// </summary>
		private void gvPromo_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Down) {
				if (gvPromo.OptionsBehavior.Editable && (gvPromo.FocusedRowHandle == gvPromo.RowCount - 1 || gvPromo.RowCount == 0)) {
					// PostEditor commits the cell being edited before the new row takes focus.
					gvPromo.PostEditor();
					gvPromo.AddNewRow();
				}
			} else if (e.KeyCode == Keys.Delete) {
				if (gvPromo.RowCount == 0) {
					return;
				}
				if (!gvPromo.OptionsBehavior.Editable) {
					return;
				}
				if (DevExpress.XtraEditors.XtraMessageBox.Show("请确认是否删除", "询问",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
					gvPromo.DeleteRow(gvPromo.FocusedRowHandle);
				}
			}
		}

		///增加行事件
		private void gvPromo_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e) {
			// Discount gets no default, so a new row fails checkPromoMathod until a non-zero
			// discount is entered.
			gvPromo.SetRowCellValue(e.RowHandle, "ConditionQuantity", 0);
			gvPromo.SetRowCellValue(e.RowHandle, "Surcharge", 0);
			gvPromo.SetRowCellValue(e.RowHandle, "Price", 0);
		}
        
		#region 校验
		/// <summary>
		/// 注册列的校验事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gvPromo_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e) {
			// An edit already marked invalid is left as it is.
			if (!e.Valid) {
				return ;
			}
			string colName = Convert.ToString(e.Value);
			// The edited value goes through IsExistsSameRecord against the ConditionQuantity
			// column before the PaymentID handling below.
			bool b = Dorvitec.Common.Utility.IsExistsSameRecord( dgPromo, gvPromo, "ConditionQuantity", colName);
            if (b) {
                e.Valid = false;
                e.ErrorText = "数量(条件)不能重复,请检查！";       // 重复错误提示
            } else if (gvPromo.FocusedColumn.FieldName == "PaymentID") {
				if (gvPromo.EditingValue.ToString().Trim() != "") {
					bool isExist = false;
					// For example, the combo text "12：name" gives id "12", and text typed without
					// a colon is taken whole.
					string id = gvPromo.EditingValue.ToString().Trim().Split('：')[0].Trim();
					string paymentId = "";
					string paymentName = "";
					// The payment list is fetched again on each PaymentID validation, and the
					// first entry whose trimmed id matches wins.
					WsDorvitecGeneric.RetailPayment[] retailPaymentList = wsDorvitecGeneric.GetRetailPaymentList();
					foreach (WsDorvitecGeneric.RetailPayment retailPayment in retailPaymentList) {
						if (id == retailPayment.PaymentId.ToString().Trim()) {
							paymentId = retailPayment.PaymentId.ToString();
							paymentName = retailPayment.PaymentName.ToString();
							isExist = true;
							break;
						}
					}
					if (!isExist) {
						e.ErrorText = "没有此付款方式";
						e.Valid = false;
					}
					else {
						gvPromo.SetRowCellValue(gvPromo.FocusedRowHandle, "PaymentID", paymentId);
						gvPromo.SetRowCellValue(gvPromo.FocusedRowHandle, "PaymentName", paymentName);
						// e.Value is replaced by the bare id, so the cell keeps the id rather than
						// the combo text.
						e.Value = id;
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Opens the overlap dialog with the header's ID and the overlap table shown in dgRepeat;
		/// nothing is reloaded after it closes.
		/// </summary>
		private void btnRepeat_Click(object sender, EventArgs e) {
			FormGetOverlap dlg = new FormGetOverlap(promoMainInfo1.SPromoID, _DsMain.Tables["SPromoExOverlap"]);
			dlg.ShowDialog();
		}

		/// <summary>
		/// 页选择事件 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabControlDorvitec1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e) {
			// Blocks switching to the payment-rule tab when the user lacks shop rights for the
			// loaded bill; the other tabs are always allowed.
			if (e.Page.Equals(tabPromo)) {
				if (!HaveCustomerRight) {
					Dorvitec.Common.Utility.ShowMessage("店铺权限不足，不允许查看!", "提示");
					e.Cancel = true;
				} 
			}
		}

		#region 改变页签控件大小
		/// <summary>
		/// 鼠标左键按下触发
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabControlDorvitec1_MouseDown(object sender, MouseEventArgs e) {
			// Dragging with the left button resizes the tab control vertically; y holds the
			// pointer Y at the press.
			if (e.Button == MouseButtons.Left) {
				IsRestSize = true;
				y = e.Y;
			}
		}
		/// <summary>
		/// 鼠标左键按下后鼠标开始移动时触发
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabControlDorvitec1_MouseMove(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Left && IsRestSize) {
				// Dragging up grows the control and moves its top up by the same amount, so the
				// bottom stays fixed. A move is applied only if the new height stays above 25 and
				// the new top stays below 50 from the top. For example, height 166, top 316, y 10
				// and e.Y 0 give height 176 and top 306, and the bottom stays at 482. The left
				// edge is set to 0.
				if (25 < this.tabControlDorvitec1.Height + y - e.Y && this.tabControlDorvitec1.Location.Y + e.Y - y > 50) {
					this.tabControlDorvitec1.Height = this.tabControlDorvitec1.Height + (y - e.Y);
					this.tabControlDorvitec1.Location.Offset(0, e.Y - y);
					tabControlDorvitec1.Location = new System.Drawing.Point(0, tabControlDorvitec1.Location.Y + e.Y - y);
				}
				// The anchor stays at the press point, because the control moves with the cursor
				// and the cursor stays at that point relative to the control.
			}
		}

		/// <summary>
		/// 鼠标抬起时，结束改变控件大小
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabControlDorvitec1_MouseUp(object sender, MouseEventArgs e) {
			// Releasing the left button ends the drag; MouseMove ignores moves after that.
			if (e.Button == MouseButtons.Left) {
				IsRestSize = false;
			}
		}
		#endregion

	}
}
