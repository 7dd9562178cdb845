/*
 * Drives the promotion work areas of types 1 to 6 through their controls, then checks what a save
 * stores by reading the bill back by ID as a DataSet. Each Fact runs its body through Ui.Run. Six
 * of them pass a form name to Cycle, which chains the helpers above it: AddCondition fills the
 * condition controls, AddMethodRow and DuplicateRefusedAndDeleted work the method grid, and
 * Options, HeaderText and Conditions flatten stored rows to strings. Those strings let a later
 * save, or a copy, be compared whole with the first save. MethodRow is the one table of per-type
 * input, so grid entry, the stored check and the display check read the same pairs.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static RentaNor.Tests.Bills;

namespace RentaNor.Tests
{
    /// <summary>The work areas of types 1 to 6: the bill cycle of each, then the rules they rest on.</summary>
    public class WorkAreas1To6Tests
    {
        #region helpers

        /// <summary>
        /// Adds a condition group through a condition control's 新增: its picker dialog, one of the
        /// dialog's list editors, the value ticked, then the dialog's OK.
        /// </summary>
        private static void AddCondition(Control control, string editor, string value)
        {
            // The outer handler is registered before Bar opens the picker, so it receives that
            // dialog. Inside it, a second handler with Tick(value) is registered before Pick opens
            // the editor's list, so the value is ticked there before OK is pressed on the picker.
            // If either scope were opened after its triggering call, the dialog would appear with
            // no handler waiting.
            using (new Dialogs(f =>
            {
                using (new Dialogs(Tick(value)))
                {
                    Pick(f, editor);
                }
                ((IButtonControl)Ui.Find<Control>(f, "btnOk")).PerformClick();
            }))
            {
                Bar(control, "barItemAdd");
            }
        }

        /// <summary>Whether a control's list shows a value (in a cell of its grid).</summary>
        private static bool Shows(Control control, string value)
        {
            // Takes every DataGridView that Ui.All yields under the control and flattens it to
            // cells. Convert.ToString turns a null cell value into an empty string, so Contains
            // does not throw on empty cells. The match is a substring test, so a value also counts
            // when it is part of a longer cell text.
            return Ui.All(control).OfType<DataGridView>().SelectMany(g => g.Rows.Cast<DataGridViewRow>()).SelectMany(r => r.Cells.Cast<DataGridViewCell>())
                .Any(c => Convert.ToString(c.Value).Contains(value));
        }

        /// <summary>The stored store, goods condition, goods content and member conditions of a bill.</summary>
        private static string Conditions(DataSet bill)
        {
            // Gives one "Table:FieldName=Value" token per row, in the table order listed and the
            // stored row order, without sorting. The literal expected in Cycle lists the tables in
            // this same order, so reordering this array changes that expectation.
            return string.Join(" ", new[] { "SPromoExCustomer", "SPromoExGoodsCondition", "SPromoExGoodsContent", "SPromoExVip" }
                .SelectMany(t => bill.Tables[t].Rows.Cast<DataRow>().Select(r => t + ":" + r["FieldName"] + "=" + r["Value"])));
        }

        /// <summary>Sends a key to the grid of a view, as a user's key press.</summary>
        private static void Key(GridView gv, Keys key)
        {
            // The grid control's first child is the control that takes the key.
            // DuplicateRefusedAndDeleted casts the same child to DataGridView.
            Bills.Key(gv.GridControl.Controls[0], key);
        }

        /// <summary>The method row each work area's test enters: column, value pairs.</summary>
        private static object[] MethodRow(string form)
        {
            // Index 0 and 1 are the condition column and its threshold; index 2 and 3 are the
            // benefit column and its value. Types 4 and 6 fall to the default. For
            // FormPromotions2, Cycle expects the stored ConditionQuantity to format as "2" and the
            // displayed Discount as "0.8".
            switch (form)
            {
                case "FormPromotions1":
                    return new object[] { "ConditionQuantity", 2, "SPromoQuantity", 1 };
                case "FormPromotions2":
                    return new object[] { "ConditionQuantity", 2, "Discount", 0.8m };
                case "FormPromotions3":
                    return new object[] { "ConditionAmount", 300, "SPromoQuantity", 1 };
                case "FormPromotions5":
                    return new object[] { "ConditionAmount", 300, "Discount", 0.9m };
                default:
                    return new object[] { "ConditionAmount", 300, "SPromoAmount", 50 };
            }
        }

        /// <summary>
        /// Type 1 holds its store conditions in tabPromoCustomer, and the other types hold them in
        /// promoCustomerCondition1. AddCondition and the display checks reach the store control
        /// through this method.
        /// </summary>
        private static string Stores(WorkArea work)
        {
            return work.Area is FormPromotions1 ? "tabPromoCustomer" : "promoCustomerCondition1";
        }

        /// <summary>Down on the empty method grid adds a row; the test fills it as the form does.</summary>
        private static void AddMethodRow(WorkArea work, string form)
        {
            GridView gv = work.Field<GridView>("gvPromo");
            // On an empty grid, Down adds the row and focuses it, so FocusedRowHandle below is
            // that new row.
            Key(gv, Keys.Down);
            object[] row = MethodRow(form);
            // Steps two at a time over the column and value pairs. For FormPromotions3 this sets
            // ConditionAmount to 300 and SPromoQuantity to 1.
            for (int i = 0; i < row.Length; i += 2)
                gv.SetRowCellValue(gv.FocusedRowHandle, (string)row[i], row[i + 1]);
        }

        /// <summary>
        /// A second row (Down) that repeats the first row's condition is refused in the cell editor with
        /// the form's message; Delete asks, then removes the row.
        /// </summary>
        private static void DuplicateRefusedAndDeleted(WorkArea work, string form)
        {
            GridView gv = work.Field<GridView>("gvPromo");
            Key(gv, Keys.Down);
            // The second Down adds a row after the one AddMethodRow filled, and that new row
            // starts with a zero condition, as asserted next.
            Assert.Equal(2, gv.RowCount);
            string column = (string)MethodRow(form)[0];
            Assert.Equal(0m, Convert.ToDecimal(gv.GetRowCellValue(1, column)));
            DataGridView grid = (DataGridView)gv.GridControl.Controls[0];
            // The edit goes through the DataGridView cell editor rather than SetRowCellValue, so
            // the refusal shows up as the cell's ErrorText.
            grid.CurrentCell = grid.Rows[1].Cells[column];
            grid.BeginEdit(true);
            // Enters the first row's threshold, for example "300" for types 3 to 6 or "2" for
            // types 1 and 2, which makes the condition a repeat.
            grid.EditingControl.Text = MethodRow(form)[1].ToString();
            gv.PostEditor();
            Assert.Contains("不能重复,请检查！", grid.Rows[1].Cells[column].ErrorText);
            // Cancelling the refused edit and then ending it leaves no pending text in the editor
            // before Delete is sent to the grid.
            grid.CancelEdit();
            grid.EndEdit();
            // Dialogs.Press("是") answers the delete confirmation, and Seen keeps the texts shown,
            // so the prompt can be checked after the key press.
            using (Dialogs dialogs = new Dialogs(Dialogs.Press("是")))
            {
                Key(gv, Keys.Delete);
                Assert.Contains(dialogs.Seen, t => t.Contains("请确认是否删除"));
            }
            Assert.Equal(1, gv.RowCount);
        }

        /// <summary>Add, header, a method row, Save for all stores, goods and members (prompts answered 是).</summary>
        private static string SaveNew(WorkArea work, string form)
        {
            // Only Description and Priority are set and no condition is entered. The saved bill
            // therefore covers all stores, goods and members, which StoreRightsRefuseTheClerk
            // relies on. The ID is read after Save, so the caller gets the stored bill's key.
            PromoMainInfo main = work.Field<PromoMainInfo>("promoMainInfo1");
            Press(work, "Add");
            main.Description = "cycle";
            main.Priority = "1";
            AddMethodRow(work, form);
            Assert.Contains("保存成功", Press(work, "Save"));
            return main.SPromoID;
        }

        /// <summary>The stored options of a bill, "Name=Value" by name.</summary>
        private static string Options(DataSet bill)
        {
            // Sorting by the whole "Name=Value" text makes the result independent of row order, so
            // Cycle can compare the strings from two saves directly.
            return string.Join(" ", bill.Tables["SPromoExProp"].Rows.Cast<DataRow>().Select(r => r["Name"] + "=" + r["Value"]).OrderBy(o => o));
        }

        /// <summary>The stored header fields a user enters.</summary>
        private static string HeaderText(string bill)
        {
            DataRow h = Header(bill);
            // Dates are cut to yyyy-MM-dd, and decimal or double values use "0.##", so a stored
            // 0.9 reads "0.9". The column order matters because Cycle looks for "M-form 1 True
            // 0.9", which is Manual_ID, Priority, Exclusive and BalanceDiscount in turn.
            return string.Join(" ", new[] { "Description", "Manual_ID", "Priority", "Exclusive", "BalanceDiscount", "TakeEffectDate", "LapseDate", "SPromoTypeID" }
                .Select(c => h[c] is DateTime ? ((DateTime)h[c]).ToString("yyyy-MM-dd") : h[c] is decimal || h[c] is double ? Convert.ToDecimal(h[c]).ToString("0.##") : Convert.ToString(h[c])));
        }

        /// <summary>
        /// The bill cycle of one work area: Add, header, store / goods / content / member conditions through
        /// their pickers, a method row (Down; a duplicate refused, Delete), every option ticked and every
        /// option list on its last item; Save; Find + Display in a fresh console; Modify + Reset; Modify +
        /// Save keeps header, options and conditions; Post, Cancel (logged), Copy, Delete, Close.
        /// </summary>
        private static void Cycle(string form)
        {
            // The method table is named by the form's numeric suffix: "FormPromotions4" gives
            // "SPromoExSpType4".
            string table = "SPromoExSpType" + form.Substring("FormPromotions".Length);
            WorkArea work = WorkArea.Start(form);
            // Before Add there is no bill in the work area, and Post is not offered.
            Assert.False(work.Offers("Post"));
            PromoMainInfo main = work.Field<PromoMainInfo>("promoMainInfo1");
            Press(work, "Add");
            // The ID given by Add is kept as the key for every later read, so it must be taken
            // before Save or Copy changes the current bill.
            string bill = main.SPromoID;
            Assert.StartsWith("S", bill);
            main.Description = "cycle";
            main.Priority = "1";
            main.Manual_ID = "M-" + form;
            main.BalanceDiscount = 0.9m;
            // Ten days after the take-effect date keeps the range valid.
            // SaveChecksRefuseAndKeepTheBillEditable shows that a lapse date before it is refused.
            main.LapseDate = main.TakeEffectDate.AddDays(10);
            AddCondition(work.Field<Control>(Stores(work)), "bteRegion", "华东");
            AddCondition(work.Field<Control>("promoGoodsCondition1"), "bteBrand", "风尚");
            AddCondition(work.Field<Control>("promoGoodsCondition2"), "bteBrand", "雅趣");
            AddCondition(work.Field<Control>("promoVIPCondition1"), "bcmSex", "女");
            AddMethodRow(work, form);
            // The date limits set here are compared on display against DateLimitsChosen.
            DateLimits(work);
            // Leaves the single method row from AddMethodRow, which the stored row count of 1
            // below depends on.
            DuplicateRefusedAndDeleted(work, form);
            // Ticking every CheckEdit includes chkOverlayAll, which is why "OverlayAll=1" is
            // expected in the stored options and is checked again after the next Add.
            foreach (CheckEdit box in Ui.All(work.Area).OfType<CheckEdit>())
                box.Checked = true;
            foreach (ComboBoxEdit box in Ui.All(work.Area).OfType<ComboBoxEdit>())
                box.SelectedIndex = box.Properties.Items.Count - 1;
            Assert.Contains("保存成功", Press(work, "Save"));

            // Reads the bill back by ID after Save, so the checks below see stored values rather
            // than form state.
            DataSet ds = Torvoza.Fgs.Agent.SPromoEx.SelectByID(bill);
            string options = Options(ds) + HeaderText(bill);
            Assert.Contains("M-" + form + " 1 True 0.9", options);
            Assert.Contains("OverlayAll=1", options);
            Assert.Equal("cycle", ds.Tables["SPromoEx"].Rows[0]["Description"]);
            Assert.Equal(1, ds.Tables[table].Rows.Count);
            // Compares the threshold as text. Formatting with "0.##" drops the stored scale, so a
            // stored 300.00 matches "300".
            Assert.Equal(MethodRow(form)[1].ToString(), Convert.ToDecimal(ds.Tables[table].Rows[0][(string)MethodRow(form)[0]]).ToString("0.##"));
            string conditions = Conditions(ds);
            Assert.Equal("SPromoExCustomer:Region=华东 SPromoExGoodsCondition:Brand=风尚 SPromoExGoodsContent:Brand=雅趣 SPromoExVip:Sex=女", conditions);
            // 新增 after the saved bill starts with no member condition and 叠加全部 clear.
            Press(work, "Add");
            Assert.False(Shows(work.Field<Control>("promoVIPCondition1"), "女"));
            Assert.False(work.Field<CheckEdit>("chkOverlayAll").Checked);

            // A fresh console finds the bill and displays it as saved.
            work.Console.Close();
            work = WorkArea.Start(form);
            main = work.Field<PromoMainInfo>("promoMainInfo1");
            GridView gv = work.Field<GridView>("gvPromo");
            Press(work, "Find");
            DataGridView list = Ui.Find<DataGridView>(Ui.Find<Dorvitec.Windows.LookupGridTools>(work.Console));
            // First throws if the saved bill is not listed, which fails the test at this point.
            DataGridViewRow found = list.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["Bill"].Value) == bill);
            // Setting the current cell selects the bill. Ui.Pump then lets the queued UI work run,
            // so the form holds the bill by the time of the asserts that follow.
            list.CurrentCell = found.Cells["Bill"];
            Ui.Pump();
            Assert.Equal(bill, main.SPromoID);
            Assert.Equal("cycle", main.Description);
            Assert.Equal(DateLimitsChosen, DateLimitsShown(work));
            Assert.Equal(1, gv.RowCount);
            // Uses the benefit pair from MethodRow, while the stored check above used the
            // condition pair, so both columns are covered.
            Assert.Equal(MethodRow(form)[3].ToString(), Convert.ToDecimal(gv.GetRowCellValue(0, (string)MethodRow(form)[2])).ToString("0.##"));
            Assert.True(Shows(work.Field<Control>(Stores(work)), "华东"));
            Assert.True(Shows(work.Field<Control>("promoGoodsCondition1"), "风尚"));
            Assert.True(Shows(work.Field<Control>("promoGoodsCondition2"), "雅趣"));
            Assert.True(Shows(work.Field<Control>("promoVIPCondition1"), "女"));

            Press(work, "Modify");
            main.Description = "edited";
            // A second row and an edited description give Reset something to discard; both are
            // expected back at their saved state.
            Key(gv, Keys.Down);
            Assert.Equal(2, gv.RowCount);
            Press(work, "Reset");
            Assert.Equal("cycle", main.Description);
            Assert.Equal(1, gv.RowCount);
            Press(work, "Modify");
            // Only Remark changes in this save, so the option, header and condition strings from
            // the first save must come back unchanged, along with a single method row.
            main.Remark = "second";
            Assert.Contains("保存成功", Press(work, "Save"));
            Assert.Equal("second", Header(bill)["Remark"]);
            Assert.Equal(options, Options(Torvoza.Fgs.Agent.SPromoEx.SelectByID(bill)) + HeaderText(bill));
            Assert.Equal(conditions, Conditions(Torvoza.Fgs.Agent.SPromoEx.SelectByID(bill)));
            Assert.Equal(1, Torvoza.Fgs.Agent.SPromoEx.SelectByID(bill).Tables[table].Rows.Count);

            Press(work, "Post");
            // Once Posted is set, Modify and Delete are no longer offered.
            Assert.True(Convert.ToBoolean(Header(bill)["Posted"]));
            Assert.False(work.Offers("Modify"));
            Assert.False(work.Offers("Delete"));
            Press(work, "Cancel");
            Assert.True(Convert.ToBoolean(Header(bill)["Cancel"]));
            // Cancel is expected both as a header flag and as an OperateLog row that pairs this
            // bill ID with the cancel action.
            Assert.Contains(Torvoza.Fgs.Agent.Generic.GetTableData("OperateLog").Rows.Cast<DataRow>(), r => Convert.ToString(r["BillID"]) == bill && Convert.ToString(r["Action"]) == "取消");
            Assert.False(work.Offers("Cancel"));

            // Copy runs on the posted and cancelled bill. The copy gets a new ID, is not posted,
            // and keeps the method row and the same condition string.
            Press(work, "Copy");
            string copy = main.SPromoID;
            Assert.NotEqual(bill, copy);
            Assert.False(Convert.ToBoolean(Header(copy)["Posted"]));
            Assert.Equal(1, Torvoza.Fgs.Agent.SPromoEx.SelectByID(copy).Tables[table].Rows.Count);
            Assert.Equal(conditions, Conditions(Torvoza.Fgs.Agent.SPromoEx.SelectByID(copy)));
            Press(work, "Delete");
            // Delete removes only the copy, and the cancelled original is still stored.
            Assert.Null(Header(copy));
            Assert.NotNull(Header(bill));
            DragTabs(work);

            // This is the work area's own Press, not the static Press used elsewhere, and closing
            // is expected to hide the console.
            work.Press("Close");
            Assert.False(work.Console.Visible);
        }

        #endregion

        [Fact]
        public void BuyOneGetOne1()
        {
            // Type 1 is the one type whose store control is tabPromoCustomer, and its method row
            // is a quantity condition with a gift quantity.
            Ui.Run(() => Cycle("FormPromotions1"));
        }

        [Fact]
        public void QuantityDiscountByGoods2()
        {
            Ui.Run(() => Cycle("FormPromotions2"));
        }

        [Fact]
        public void ThresholdGiftByGoods3()
        {
            Ui.Run(() => Cycle("FormPromotions3"));
        }

        [Fact]
        public void SpendReduceByGoods4()
        {
            // Types 4 and 6 take the default MethodRow, a 300 amount threshold with a 50
            // reduction.
            Ui.Run(() => Cycle("FormPromotions4"));
        }

        [Fact]
        public void AmountDiscountPerBill5()
        {
            Ui.Run(() => Cycle("FormPromotions5"));
        }

        [Fact]
        public void SpendReducePerBill6()
        {
            Ui.Run(() => Cycle("FormPromotions6"));
        }

        private static int Tab(WorkArea work)
        {
            // The save checks read this index to see which tab a refusal switched to. In these
            // tests, 0 is stores, 1 goods, 2 goods content, 3 the method tab and 4 members.
            return Ui.Find<DevExpress.XtraTab.XtraTabControl>(work.Area).SelectedTabPageIndex;
        }

        /// <summary>
        /// The save checks refuse with their message, switch to their tab and leave the bill editable
        /// (type 1; the agent-mode store check on type 3).
        /// </summary>
        [Fact]
        public void SaveChecksRefuseAndKeepTheBillEditable()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions1");
                PromoMainInfo main = work.Field<PromoMainInfo>("promoMainInfo1");
                GridView gv = work.Field<GridView>("gvPromo");
                Press(work, "Add");
                string bill = main.SPromoID;
                // Add leaves Priority empty, so the priority message comes first. Each later step
                // fixes the field just refused, so each message is reached in turn.
                Assert.Contains("优先级必须设置", Press(work, "Save"));
                main.Priority = "1";
                // A BalanceDiscount of 0 is refused, while 1 passes on to the date check, so 1 is
                // accepted as the upper bound.
                main.BalanceDiscount = 0;
                Assert.Contains("商场额计算折扣要大于0并且不能大于1", Press(work, "Save"));
                main.BalanceDiscount = 1;
                main.LapseDate = main.TakeEffectDate.AddDays(-1);
                Assert.Contains("失效日期不能小于生效日期", Press(work, "Save"));
                main.LapseDate = main.TakeEffectDate.AddDays(30);
                // Date type 2 asks for a promotion year. It is set back to 1 so the method row
                // check can be reached.
                main.SpDateType = 2;
                Assert.Contains("请选择促销年份", Press(work, "Save"));
                main.SpDateType = 1;

                // An untouched new row keeps its zero defaults and is refused on the method tab.
                Key(gv, Keys.Down);
                // The Down here only makes the first row, as in AddMethodRow, and its zero
                // quantities are what the method check refuses.
                Assert.Equal(1, gv.RowCount);
                Assert.Equal(0m, Convert.ToDecimal(gv.GetRowCellValue(0, "ConditionQuantity")));
                Assert.Contains("请设置促销方式的条件数量和促销数量", Press(work, "Save"));
                Assert.Equal(3, Tab(work));
                gv.SetRowCellValue(0, "ConditionQuantity", 2);
                gv.SetRowCellValue(0, "SPromoQuantity", 1);

                // Each "all ...?" prompt answered 否 stops on its own tab; nothing is stored.
                Assert.Contains("所有店铺", Press(work, "Save", Dialogs.Press("否")));
                Assert.Equal(0, Tab(work));
                Assert.Contains("所有货品进行促销", Press(work, "Save", Dialogs.Press("是"), Dialogs.Press("否")));
                Assert.Equal(1, Tab(work));
                Assert.Contains("所有货品内容", Press(work, "Save", Dialogs.Press("是"), Dialogs.Press("是"), Dialogs.Press("否")));
                Assert.Equal(2, Tab(work));
                // Three 是 answers pass the stores, goods and content prompts, and the fourth, 否,
                // stops on members at tab 4. Tab 3, the method tab, has no prompt.
                Assert.Contains("所有VIP", Press(work, "Save", Dialogs.Press("是"), Dialogs.Press("是"), Dialogs.Press("是"), Dialogs.Press("否")));
                Assert.Equal(4, Tab(work));
                // None of the refused saves stored a header. The bill stays editable, and a save
                // with the default answers then stores it.
                Assert.Null(Header(bill));
                Assert.True(work.Offers("Save"));
                Assert.True(gv.OptionsBehavior.Editable);
                Assert.Contains("保存成功", Press(work, "Save"));
                Assert.NotNull(Header(bill));

                // In agent mode stores are required: no "all stores?" prompt.
                WorkArea agent = WorkArea.StartAs("agent", "FormPromotions3");
                Press(agent, "Add");
                agent.Field<PromoMainInfo>("promoMainInfo1").Priority = "1";
                AddMethodRow(agent, "FormPromotions3");
                // The tab is moved off 0 first, so the expected return to tab 0 shows that the
                // refusal switched it.
                Ui.Find<DevExpress.XtraTab.XtraTabControl>(agent.Area).SelectedTabPageIndex = 2;
                string seen = Press(agent, "Save");
                Assert.Contains("请选择促销店铺", seen);
                Assert.DoesNotContain("所有店铺", seen);
                Assert.Equal(0, Tab(agent));
            });
        }

        /// <summary>
        /// A clerk (stores C001-C003 only, no SpromoExUndoAction) on an all-stores bill opened from the
        /// start: Post, Delete and the method tab are refused, Cancel is not offered, Copy of another's
        /// bill is refused; saving all stores is refused, region 华东 (within the clerk's stores) saves.
        /// </summary>
        [Fact]
        public void StoreRightsRefuseTheClerk()
        {
            Ui.Run(() =>
            {
                // The bill is saved by the default login with no store condition, then opened by
                // the clerk login with that bill already loaded.
                string bill = SaveNew(WorkArea.Start("FormPromotions2"), "FormPromotions2");
                WorkArea work = WorkArea.StartAs("clerk", "FormPromotions2", bill);
                Assert.Equal(bill, work.Field<PromoMainInfo>("promoMainInfo1").SPromoID);
                Assert.False(work.Offers("Cancel"));
                Assert.Contains("店铺权限不足，不允许审核!", Press(work, "Post"));
                Assert.False(Convert.ToBoolean(Header(bill)["Posted"]));
                Assert.Contains("店铺权限不足，不允许删除!", Press(work, "Delete"));
                Assert.NotNull(Header(bill));
                // A refused Post leaves the bill unposted, and Post stays offered.
                Assert.True(work.Offers("Post"));
                using (Dialogs dialogs = new Dialogs(Yes))
                {
                    // Selecting the method tab raises the rights message, which Yes answers, and
                    // the tab falls back to 0, as asserted after the scope.
                    Ui.Find<DevExpress.XtraTab.XtraTabControl>(work.Area).SelectedTabPageIndex = 3;
                    Assert.Contains(dialogs.Seen, t => t.Contains("店铺权限不足，不允许查看!"));
                }
                Assert.Equal(0, Tab(work));
                Assert.Contains("不能复制非当前用户制作的单!", Press(work, "Copy"));

                Press(work, "Add");
                work.Field<PromoMainInfo>("promoMainInfo1").Priority = "1";
                AddMethodRow(work, "FormPromotions2");
                // The clerk's new type 2 bill has no store condition, so it covers all stores and
                // is refused on save.
                Assert.Contains("当前用户的店铺权限不足，不允许保存", Press(work, "Save"));

                // Type 1 checks the range first (IsAllCustInRight).
                WorkArea one = WorkArea.StartAs("clerk", "FormPromotions1");
                Press(one, "Add");
                one.Field<PromoMainInfo>("promoMainInfo1").Priority = "1";
                AddMethodRow(one, "FormPromotions1");
                // For type 1 the range message comes first. Adding the region condition brings the
                // bill within the clerk's stores, and the save then records the clerk as Operator.
                Assert.Contains("当前选择的店铺超过用户的权限范围", Press(one, "Save"));
                AddCondition(one.Field<Control>("tabPromoCustomer"), "bteRegion", "华东");
                Assert.Contains("保存成功", Press(one, "Save"));
                Assert.Equal("clerk", Header(one.Field<PromoMainInfo>("promoMainInfo1").SPromoID)["Operator"]);
            });
        }

        /// <summary>Overlap: offered only in Modify; the chosen bill is stored with the next Save.</summary>
        [Fact]
        public void OverlapIsChosenInModifyAndSaved()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions6");
                // Both bills are saved in the same work area, so after the second SaveNew that
                // bill is the current one, and the overlap is stored on it.
                string first = SaveNew(work, "FormPromotions6");
                string second = SaveNew(work, "FormPromotions6");
                Control repeat = work.Field<Control>("btnRepeat");
                // btnRepeat is disabled outside Modify and enabled once Modify is pressed.
                Assert.False(repeat.Enabled);
                Press(work, "Modify");
                Assert.True(repeat.Enabled);
                Ui.Find<DevExpress.XtraTab.XtraTabControl>(work.Area).SelectedTabPageIndex = 5;
                using (new Dialogs(Dialogs.Do<FormGetOverlap>(f =>
                {
                    // The overlap list is a private field of FormGetOverlap, so reflection reads
                    // it from the dialog instance the handler receives.
                    GridView list = (GridView)typeof(FormGetOverlap).GetField("gvPromotions", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
                    // First throws if the first bill is not offered as an overlap. Ticking Select
                    // on its row and pressing 确定 returns the choice to the work area.
                    int row = Enumerable.Range(0, list.RowCount).First(r => Convert.ToString(list.GetRowCellValue(r, "OverlapSPromoID")) == first);
                    list.SetRowCellValue(row, "Select", true);
                    Dialogs.Press("确定")(f);
                })))
                {
                    ((IButtonControl)repeat).PerformClick();
                }
                Assert.Contains("保存成功", Press(work, "Save"));
                DataTable overlap = Torvoza.Fgs.Agent.SPromoEx.SelectByID(second).Tables["SPromoExOverlap"];
                // The stored overlap rows must hold exactly the first bill's ID, with no extra
                // row.
                Assert.Equal(new[] { first }, overlap.Rows.Cast<DataRow>().Select(r => r["OverlapSPromoID"]));
            });
        }

        /// <summary>Type 1: min pay and max pay exclude each other, and the one kept is stored.</summary>
        [Fact]
        public void MinAndMaxPayExcludeEachOther1()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions1");
                Press(work, "Add");
                CheckEdit min = work.Field<CheckEdit>("chkMinPay");
                CheckEdit max = work.Field<CheckEdit>("chkMaxPay");
                min.Checked = true;
                // Checking max unchecks min. Checking min again then unchecks max, so min is the
                // one kept.
                max.Checked = true;
                Assert.False(min.Checked);
                min.Checked = true;
                Assert.False(max.Checked);
                work.Field<PromoMainInfo>("promoMainInfo1").Priority = "1";
                AddMethodRow(work, "FormPromotions1");
                Assert.Contains("保存成功", Press(work, "Save"));
                DataTable prop = Torvoza.Fgs.Agent.SPromoEx.SelectByID(work.Field<PromoMainInfo>("promoMainInfo1").SPromoID).Tables["SPromoExProp"];
                // The kept option is stored as "1" and the one it excluded as "0".
                Assert.Equal("1", prop.Select("Name = 'MinPay'")[0]["Value"]);
                Assert.Equal("0", prop.Select("Name = 'MaxPay'")[0]["Value"]);
            });
        }

        /// <summary>Type 2: suit mode, birthday (month), discount order and price type come back on Display.</summary>
        [Fact]
        public void SuitBirthdayAndDiscountOrderShownAsSaved2()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions2");
                Press(work, "Add");
                work.Field<PromoMainInfo>("promoMainInfo1").Priority = "1";
                AddMethodRow(work, "FormPromotions2");
                work.Field<CheckEdit>("chkSuitType").Checked = true;
                work.Field<RadioButton>("rbBirthMonth").Checked = true;
                work.Field<ComboBoxEdit>("cboxDiscountOrder").SelectedIndex = 1;
                work.Field<ComboBoxEdit>("cboxPrictType").SelectedIndex = 1;
                Assert.Contains("保存成功", Press(work, "Save"));
                string bill = work.Field<PromoMainInfo>("promoMainInfo1").SPromoID;
                // Starting the work area with the bill ID displays the stored bill, so the asserts
                // below read values loaded from storage, not the ones just set.
                work = WorkArea.Start("FormPromotions2", bill);
                Assert.True(work.Field<CheckEdit>("chkSuitType").Checked);
                Assert.True(work.Field<RadioButton>("rbBirthMonth").Checked);
                // The birth month radio is expected to clear the birthday radio when the bill is
                // shown.
                Assert.False(work.Field<RadioButton>("rbBirthday").Checked);
                Assert.Equal(1, work.Field<ComboBoxEdit>("cboxDiscountOrder").SelectedIndex);
                Assert.Equal(1, work.Field<ComboBoxEdit>("cboxPrictType").SelectedIndex);
            });
        }

        /// <summary>
        /// Type 4: birthday day/month exclude each other; an e-coupon needs VIP-only and return ticket
        /// (type 6 too); the max bills count and the birthday type come back on Display.
        /// </summary>
        [Fact]
        public void BirthdayAndECouponRules4()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions4");
                Press(work, "Add");
                work.Field<PromoMainInfo>("promoMainInfo1").Priority = "1";
                AddMethodRow(work, "FormPromotions4");
                CheckEdit day = work.Field<CheckEdit>("chkBirthday");
                CheckEdit month = work.Field<CheckEdit>("chkBirthMonth");
                day.Checked = true;
                month.Checked = true;
                // Checking the month unchecks the day, and that stored choice is read back after
                // reopening.
                Assert.False(day.Checked);
                work.Field<CheckEdit>("chkInputTokenCoil").Checked = true;
                // The e-coupon checks come in order: members-only first, then the return ticket
                // type. Each fix reveals the next message until Save succeeds.
                Assert.Contains("选择了电子券则必须勾选只能VIP参与", Press(work, "Save"));
                work.Field<PromoOptions>("promoOptions1").OnlyVip = true;
                Assert.Contains("选择了电子券则必须勾选返券方式", Press(work, "Save"));
                work.Field<CheckEdit>("chkReturnTicketType").Checked = true;
                work.Field<SpinEdit>("spinBillCount").Value = 3;
                Assert.Contains("保存成功", Press(work, "Save"));
                string bill = work.Field<PromoMainInfo>("promoMainInfo1").SPromoID;
                work = WorkArea.Start("FormPromotions4", bill);
                Assert.True(work.Field<CheckEdit>("chkBirthMonth").Checked);
                Assert.False(work.Field<CheckEdit>("chkBirthday").Checked);
                Assert.True(work.Field<CheckEdit>("chkInputTokenCoil").Checked);
                Assert.True(work.Field<PromoOptions>("promoOptions1").OnlyVip);
                // SpinEdit.Value is a decimal, so the stored count of 3 is compared as 3m.
                Assert.Equal(3m, work.Field<SpinEdit>("spinBillCount").Value);

                // Type 6 holds the same e-coupon rule.
                WorkArea six = WorkArea.Start("FormPromotions6");
                Press(six, "Add");
                six.Field<PromoMainInfo>("promoMainInfo1").Priority = "1";
                AddMethodRow(six, "FormPromotions6");
                six.Field<CheckEdit>("chkInputTokenCoil").Checked = true;
                // Type 6 gives the same two e-coupon messages in the same order.
                Assert.Contains("选择了电子券则必须勾选只能VIP参与", Press(six, "Save"));
                six.Field<PromoOptions>("promoOptions1").OnlyVip = true;
                Assert.Contains("选择了电子券则必须勾选返券方式", Press(six, "Save"));
            });
        }
    }
}
