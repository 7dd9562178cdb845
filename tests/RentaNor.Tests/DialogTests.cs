/*
 * Tests that open promotion work areas or the XtraForm1 start form and drive the shared condition
 * dialogs as a user would. Each test runs its body inside Ui.Run. A test presses tool-bar or bar
 * items, answers each modal form that opens with a callback, and nests further Answer calls inside
 * a callback when a picker opens from within a dialog. It then checks the work area's unsaved rows
 * in the private _DsMain data set, or reads the saved bill back through SPromoEx.SelectByID.
 * Condition rows are flattened to "group:field=value" strings so that whole groups can be compared
 * as ordered lists. Because this class declares its own Answer, Press and Main, the Bills members
 * with those names are hidden here, so the header is reached through work.Field instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static RentaNor.Tests.Bills;

namespace RentaNor.Tests
{
    /// <summary>
    /// The shared dialogs and condition tabs (FindPromo, the store / goods / VIP conditions and their
    /// pickers, options, audit strip, XtraForm1), met as a user meets them inside a work area.
    /// </summary>
    public class DialogTests
    {
        #region helpers

        /// <summary>
        /// Runs open and answers the modal forms that open meanwhile (not those already open), in order;
        /// the last answer repeats. Returns their texts.
        /// </summary>
        internal static List<string> Answer(Action open, params Action<Form>[] answers)
        {
            // The Dialogs is built before open runs, so forms opened during open are answered.
            // Unlike Bills.Answer, an empty answers array is passed on as it is, without a default
            // of Yes.
            using (Dialogs dialogs = new Dialogs(answers))
            {
                open();
                // Pump runs once more after open returns, so any work queued by the last closed
                // dialog is processed before the texts are read.
                Ui.Pump();
                return dialogs.Seen;
            }
        }

        /// <summary>The ticked values of an open multi-select list.</summary>
        internal static List<string> Ticked(Form form, string column)
        {
            DataGridView grid = Ui.Find<DataGridView>(form, "gridSelect");
            // true.Equals skips Select cells that hold null or false without a cast. For cells
            // true, null and false, only the first row's value is returned. Values come back in
            // the grid's row order, not in the order they were ticked.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => true.Equals(r.Cells["Select"].Value)).Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        /// <summary>Presses a dialog's button by its name (btnOk, btnCancel).</summary>
        internal static void Press(Form form, string buttonName)
        {
            ((IButtonControl)Ui.Find<Control>(form, buttonName)).PerformClick();
        }

        /// <summary>
        /// Reads a field by reflection; properties are not found.
        /// </summary>
        internal static T Get<T>(object owner, string name)
        {
            // The walk starts at the runtime type and climbs through each base type, because
            // GetField with NonPublic does not return private fields declared on a base class.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            // The name is not a field anywhere in the chain. A field that exists but holds a
            // different type fails at the cast instead.
            throw new InvalidOperationException(name + " is not a field of " + owner.GetType().Name);
        }

        /// <summary>Raises a protected On... event method of a control, as the user's mouse would.</summary>
        internal static void Raise(Control control, string method, EventArgs e)
        {
            MethodInfo info = null;
            // A method matches when it has the given name and exactly one parameter whose type
            // accepts e, so it is either e's own type or a base of it. For example, OnMouseMove
            // takes MouseEventArgs and OnDoubleClick takes EventArgs.Empty. Because GetMethods
            // also returns inherited protected methods, the first type searched usually finds the
            // match.
            for (Type type = control.GetType(); info == null && type != null; type = type.BaseType)
                info = type.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(m => m.Name == method && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(e));
            // If no match is found, info stays null and this call throws.
            info.Invoke(control, new object[] { e });
            Ui.Pump();
        }

        /// <summary>Condition rows of a table: "group:field=value", in row order.</summary>
        internal static List<string> Rows(DataTable table)
        {
            // Rows marked Deleted are skipped because reading their current values throws. In a
            // table with groups 1 and 2, a row yields a string such as "1:City=上海".
            return table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted)
                .Select(r => r["GroupID"] + ":" + r["FieldName"] + "=" + r["Value"]).ToList();
        }

        /// <summary>Add in FormPromotions3 with a header and one tier.</summary>
        internal static void NewBill(WorkArea work, string description)
        {
            // Yes answers the prompts raised by Add with 是, or with 确定 if the dialog has no 是
            // button.
            Answer(() => work.Press("Add"), Yes);
            PromoMainInfo main = work.Field<PromoMainInfo>("promoMainInfo1");
            main.Description = description;
            main.Priority = "1";
            // Adds one tier row with condition amount 300 and quantity 1, set on the new row as
            // the form sets its cells.
            Row(Grid(work), "ConditionAmount", 300, "SPromoQuantity", 1);
        }

        internal static string Save(WorkArea work)
        {
            // Succeeds only if one of the texts shown while saving contains 保存成功. The number
            // returned is the one the header shows after saving.
            List<string> seen = Answer(() => work.Press("Save"), Yes);
            Assert.Contains(seen, s => s.Contains("保存成功"));
            return work.Field<PromoMainInfo>("promoMainInfo1").SPromoID;
        }

        /// <summary>The value of a bill option (SPromoExProp Name/Value), as text.</summary>
        internal static string Option(DataTable prop, string name)
        {
            // Value passes through Convert.ToInt32, so a stored 1 or true both read as "1". A name
            // that is missing from the table gives null.
            return prop.Rows.Cast<DataRow>().Where(r => Convert.ToString(r["Name"]) == name).Select(r => Convert.ToInt32(r["Value"]).ToString()).FirstOrDefault();
        }

        internal static DataTable Main(WorkArea work, string table)
        {
            // This is the data set the condition controls edit, read before saving, so the rows
            // can be checked while the bill is still unsaved.
            return Get<DataSet>(work.Area, "_DsMain").Tables[table];
        }

        #endregion

        #region J1 FindPromo

        [Fact]
        public void FindPromoFiltersSavedBillsThroughTheLookupBar()
        {
            Ui.Run(() =>
            {
                // A saved bill of another type, FormPromotions8, so the later Find can show that
                // only this type's bills, a and b, are listed.
                WorkArea other = WorkArea.Start("FormPromotions8");
                Answer(() => other.Press("Add"), Yes);
                other.Field<PromoMainInfo>("promoMainInfo1").Description = "类型8";
                other.Field<PromoMainInfo>("promoMainInfo1").Priority = "1";
                Row(Grid(other), "ConditionQuantity", 3, "Price", 99);
                Save(other);

                WorkArea work = WorkArea.Start("FormPromotions3");
                NewBill(work, "甲");
                // Bill 甲 gets a brand group in the first goods-condition control and a single
                // goods number in the second.
                Answer(() => Bar(work.Field<Control>("promoGoodsCondition1"), "barItemAdd"), Dialogs.Do<SelectGoods>(f =>
                {
                    Answer(() => Pick(f, "bteBrand"), Tick("雅趣"));
                    Press(f, "btnOk");
                }));
                Answer(() => Bar(work.Field<Control>("promoGoodsCondition2"), "barItemAdd"), Dialogs.Do<SelectGoods>(f =>
                {
                    Answer(() => Pick(f, "bmsGoods"), Tick("G1002"));
                    Press(f, "btnOk");
                }));
                string a = Save(work);
                NewBill(work, "乙");
                // The manual number M7 is given to 乙 only, so a search on M7 typed with the screen
                // keyboard must list b alone.
                work.Field<PromoMainInfo>("promoMainInfo1").Manual_ID = "M7";
                Answer(() => Bar(work.Field<Control>("promoCustomerCondition1"), "barItemAdd"), Dialogs.Do<SelectCustomer>(f =>
                {
                    Answer(() => Pick(f, "cTreCustomer"), Tick("C001"));
                    Press(f, "btnOk");
                }));
                string b = Save(work);

                // _FindTools is private. listed reads its DataSource table by reflection and
                // returns the Bill column in row order.
                object tools = Get<object>(work.Area, "_FindTools");
                Func<List<string>> listed = () => ((DataTable)tools.GetType().GetProperty("DataSource").GetValue(tools, null)).Rows.Cast<DataRow>().Select(r => Convert.ToString(r["Bill"])).ToList();

                // Defaults: bill dates from the option, posted range one month back; OK lists this type's bills only.
                Answer(() => work.Press("Find"), Dialogs.Do<FindPromo>(f =>
                {
                    Assert.True(Ui.Find<DateEdit>(f, "dateBegin").Enabled);
                    Assert.False(Ui.Find<DateEdit>(f, "dePostedBegin").Enabled);
                    // The posted-date range still holds its default of one month back, even though
                    // that range is disabled.
                    Assert.Equal(DateTime.Today.AddMonths(-1), Ui.Find<DateEdit>(f, "dePostedBegin").DateTime.Date);
                    Dialogs.Press("确定")(f);
                }));
                Assert.Equal(new[] { a, b }, listed());

                // The keyboard types into the field that had focus; F2 acts as OK.
                Answer(() => work.Press("Find"), Dialogs.Do<FindPromo>(f =>
                {
                    Control manual = Ui.Find<Control>(f, "txtManualID");
                    manual.Focus();
                    // Focusing the field and also setting ActiveControl makes the manual-number
                    // box the target of the keys the screen keyboard sends.
                    f.ActiveControl = manual;
                    LinkLabel link = Ui.Find<LinkLabel>(f, "lnkKeyboard");
                    Raise(link, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0));
                    Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
                    // The keyboard is found by name among Application.OpenForms, not through the
                    // Dialogs answers.
                    Form keyboard = Application.OpenForms.Cast<Form>().First(x => x.Name == "ScreenKeyboard");
                    Ui.Find<Button>(keyboard, "keyM").PerformClick();
                    Ui.Find<Button>(keyboard, "key7").PerformClick();
                    keyboard.Close();
                    Assert.Equal("M7", manual.Text);
                    // If the editor hosts an inner TextBox, the key is sent to that box; otherwise
                    // it is sent to the editor itself.
                    Control box = Ui.All(manual).OfType<TextBox>().FirstOrDefault() ?? manual;
                    box.Focus();
                    // 0x100 is the Win32 WM_KEYDOWN message. It is passed straight to the
                    // protected WndProc by reflection so that F2 reaches the box's own handling.
                    Message key = Message.Create(box.Handle, 0x100, (IntPtr)Keys.F2, IntPtr.Zero);
                    object[] message = { key };
                    box.GetType().GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, message);
                    // If F2 did not accept the dialog, it is cancelled instead, so the dialog
                    // still closes and the mismatch shows at the assertion below.
                    if (f.DialogResult != DialogResult.OK)
                        f.DialogResult = DialogResult.Cancel;
                }));
                Assert.Equal(new[] { b }, listed());

                // Stores: 甲 holds for all stores, 乙 only for C001. Goods: 乙 holds for all goods, 甲 for brand 雅趣 and content G1002.
                Answer(() => work.Press("Find"), Dialogs.Do<FindPromo>(f =>
                {
                    // Store C004: 甲 has no store group, so it holds for every store and is listed.
                    // 乙 holds only for C001, so it is left out, which gives [a].
                    Answer(() => Pick(f, "ctrCustomer"), Tick("C004"));
                    Dialogs.Press("确定")(f);
                }));
                Assert.Equal(new[] { a }, listed());
                Answer(() => work.Press("Find"), Dialogs.Do<FindPromo>(f =>
                {
                    // Goods G1001: 乙 has no goods groups and is listed. 甲's groups cover brand 雅趣
                    // and goods G1002, and the result [b] shows that G1001 matches neither.
                    Answer(() => Pick(f, "bmsGoods"), Tick("G1001"));
                    Dialogs.Press("确定")(f);
                }));
                Assert.Equal(new[] { b }, listed());
                Answer(() => work.Press("Find"), Dialogs.Do<FindPromo>(f =>
                {
                    Answer(() => Pick(f, "bmsGoods"), Tick("G1002"));
                    Dialogs.Press("确定")(f);
                }));
                Assert.Equal(new[] { a, b }, listed());

                // Posted: only the bill posted (the one shown, 乙).
                Answer(() => work.Press("Post"), Yes);
                Answer(() => work.Press("Find"), Dialogs.Do<FindPromo>(f =>
                {
                    // Index 0 of radPost limits the search to posted bills. Only 乙, the bill shown
                    // when Post was pressed, has been posted.
                    Ui.Find<RadioGroup>(f, "radPost").SelectedIndex = 0;
                    Dialogs.Press("确定")(f);
                }));
                Assert.Equal(new[] { b }, listed());
            });
        }

        #endregion

        #region J2 stores

        [Fact]
        public void StoreConditionGroupsAreAddedModifiedAndDeleted()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions3");
                NewBill(work, "店铺条件");
                PromoCustomerCondition control = work.Field<PromoCustomerCondition>("promoCustomerCondition1");
                DataTable rows = Main(work, "SPromoExCustomer");

                // The first pick fills several fields in one dialog, so they form a single group
                // 1. The second pick holds one store and becomes group 2.
                Answer(() => Bar(control, "barItemAdd"), Dialogs.Do<SelectCustomer>(f =>
                {
                    Answer(() => Pick(f, "bteRegion"), Tick("华东"));
                    Answer(() => Pick(f, "bteCity"), Tick("上海", "杭州"));
                    Answer(() => Pick(f, "bteRepOffice"), Tick("RO01"));
                    Press(f, "btnOk");
                }));
                Answer(() => Bar(control, "barItemAdd"), Dialogs.Do<SelectCustomer>(f =>
                {
                    Answer(() => Pick(f, "cTreCustomer"), Tick("C004"));
                    Press(f, "btnOk");
                }));
                // Each ticked value is its own row. Group 1's rows follow the order Region, City,
                // RepOffice_ID, not the order the pickers were opened.
                Assert.Equal(new[] { "1:Region=华东", "1:City=上海", "1:City=杭州", "1:RepOffice_ID=RO01", "2:Customer_ID=C004" }, Rows(rows));
                GridView view = Get<GridView>(control, "gvCustomerCondition");
                Assert.Equal(2, view.RowCount);
                // The grid shows one row per group. Its Value cell joins the group's fields with
                // line breaks and the values within a field with commas.
                Assert.Equal("华东\n上海,杭州\nRO01", view.GetRowCellValue(0, "Value"));

                // Modify by double click: the dialog reopens with the group; a cancelled pick keeps the cities.
                view.FocusedRowHandle = 0;
                // The double click goes to the condition grid's first child control, as a user's
                // double click on the list would.
                Answer(() => Raise(Get<Control>(control, "dgCustomerCondition").Controls[0], "OnDoubleClick", EventArgs.Empty),
                    Dialogs.Do<SelectCustomer>(f =>
                    {
                        Assert.Equal("上海,杭州", Ui.Find<Control>(f, "bteCity").Text);
                        Assert.Equal("RO01", Ui.Find<Control>(f, "bteRepOffice").Text);
                        // The reopened city list starts with the group's cities ticked. 取消 there
                        // leaves the edit box text unchanged.
                        Answer(() => Pick(f, "bteCity"), Dialogs.Do<Form>(m =>
                        {
                            Assert.Equal(new[] { "上海", "杭州" }, Ticked(m, "City"));
                            Dialogs.Press("取消")(m);
                        }));
                        Assert.Equal("上海,杭州", Ui.Find<Control>(f, "bteCity").Text);
                        Answer(() => Pick(f, "bteCity"), Tick("南京"));
                        Answer(() => Pick(f, "bteCompany"), Tick("CP01"));
                        Answer(() => Pick(f, "bteVipGroup"), Tick("通用"));
                        Press(f, "btnOk");
                    }));
                // The modified group is written back after group 2, so C004 now comes first. Its
                // rows are in the order Region, City, Company_ID, RepOffice_ID, VipUseGroup. The
                // tick of 南京 adds to the cities ticked before, giving three.
                Assert.Equal(new[] { "2:Customer_ID=C004", "1:Region=华东", "1:City=上海", "1:City=杭州", "1:City=南京", "1:Company_ID=CP01", "1:RepOffice_ID=RO01", "1:VipUseGroup=通用" }, Rows(rows));

                view.FocusedRowHandle = 0;
                Answer(() => Bar(control, "barItemModify"), Dialogs.Do<SelectCustomer>(f =>
                {
                    // With the row order changed, grid row 0 now holds the C004 group. Cancel here
                    // leaves the rows as they are.
                    Assert.Equal("C004", Ui.Find<Control>(f, "cTreCustomer").Text);
                    Press(f, "btnCancel");
                }));
                view.FocusedRowHandle = view.RowCount - 1;
                // Deleting asks for confirmation and is answered 是. It removes the focused last
                // row, the region group.
                Answer(() => Bar(control, "barItemDelete"), Dialogs.Press("是"));
                Assert.Equal(1, view.RowCount);
                string bill = Save(work);
                // The saved bill holds only the remaining store group.
                Assert.Equal(new[] { "2:Customer_ID=C004" }, Rows(Torvoza.Fgs.Agent.SPromoEx.SelectByID(bill).Tables["SPromoExCustomer"]));
                // After saving, the grid still shows that single group.
                Assert.Equal(1, view.RowCount);
            });
        }

        [Fact]
        public void StoresStandAloneAndAreRequiredInAgentMode()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions3");
                NewBill(work, "代理");
                PromoCustomerCondition control = work.Field<PromoCustomerCondition>("promoCustomerCondition1");
                List<string> refused = null;
                Answer(() => Bar(control, "barItemAdd"), Dialogs.Do<SelectCustomer>(f =>
                {
                    Answer(() => Pick(f, "bteRegion"), Tick("华南"));
                    Answer(() => Pick(f, "cTreCustomer"), Tick("C004"));
                    // Region and a single store in one group are refused with a message. The
                    // dialog then stays open, and Cancel adds nothing.
                    refused = Answer(() => Press(f, "btnOk"), Dialogs.Press("确定"));
                    Assert.True(f.Visible);
                    Press(f, "btnCancel");
                }));
                Assert.Contains(refused, s => s.Contains("店铺不能和其他条件同时存在"));
                Assert.Empty(Rows(Main(work, "SPromoExCustomer")));

                // An agent's user works in agent mode: stores must be chosen, and nothing else.
                work = WorkArea.StartAs("agent", "FormPromotions3");
                NewBill(work, "代理");
                control = work.Field<PromoCustomerCondition>("promoCustomerCondition1");
                Answer(() => Bar(control, "barItemAdd"), Dialogs.Do<SelectCustomer>(f =>
                {
                    Assert.False(Ui.Find<Control>(f, "bteRegion").Visible);
                    // OK with no store picked is refused with 店铺必须选择.
                    refused = Answer(() => Press(f, "btnOk"), Dialogs.Press("确定"));
                    Answer(() => Pick(f, "cTreCustomer"), Tick("C001", "C002"));
                    Press(f, "btnOk");
                }));
                Assert.Contains(refused, s => s.Contains("店铺必须选择"));
                // Two stores ticked in one pick make a single group 1 with one row per store.
                Assert.Equal(new[] { "1:Customer_ID=C001", "1:Customer_ID=C002" }, Rows(Main(work, "SPromoExCustomer")));
            });
        }

        #endregion
        #region J3 J4 goods

        [Fact]
        public void GoodsConditionGroupsKeepGoodsNumbersAloneAndTheGroupType()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions3");
                NewBill(work, "货品条件");
                PromoGoodsCondition control = work.Field<PromoGoodsCondition>("promoGoodsCondition1");
                List<string> refused = null;
                Answer(() => Bar(control, "barItemAdd"), Dialogs.Do<SelectGoods>(f =>
                {
                    Answer(() => Pick(f, "bteBrand"), Tick("风尚"));
                    // Goods numbers imported from a file through the goods filter's import button.
                    string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "goods-import.csv");
                    // The import file has a header line and then two goods numbers, G2001 listed
                    // before G1002.
                    System.IO.File.WriteAllText(file, "货号,品名\nG2001,碎花连衣裙\nG1002,修身牛仔裤\n");
                    Answer(() => Pick(f, "bmsGoods"), Dialogs.Do<Form>(m =>
                    {
                        Answer(() => ((IButtonControl)Ui.Find<Control>(m, "btnImportGoods")).PerformClick(), OpenFile(file));
                        // Both imported numbers end up ticked, read in the list's order (G1002
                        // first), not the file's order.
                        Assert.Equal(new[] { "G1002", "G2001" }, Ticked(m, "Goods_No"));
                        Dialogs.Press("确定")(m);
                    }));
                    // Goods numbers combined with a brand are refused. Clearing the brand text
                    // then lets the same group through with goods numbers alone.
                    refused = Answer(() => Press(f, "btnOk"), Dialogs.Press("确定"));
                    Assert.True(f.Visible);
                    Ui.Find<Control>(f, "bteBrand").Text = "";
                    Press(f, "btnOk");
                }));
                Assert.Contains(refused, s => s.Contains("货号不能和其他条件同时存在"));
                Answer(() => Bar(control, "barItemAdd"), Dialogs.Do<SelectGoods>(f =>
                {
                    Answer(() => Pick(f, "bteCategory"), Tick("上衣"));
                    Answer(() => Pick(f, "bteSupplier"), Tick("SP01"));
                    Answer(() => Pick(f, "bteNewOld"), Tick("新品"));
                    Answer(() => Pick(f, "bteProperty"), Tick("正价"));
                    Press(f, "btnOk");
                }));
                DataTable rows = Main(work, "SPromoExGoodsCondition");
                // Group 1 holds only the goods numbers. Group 2 holds Category, Supply_No (the
                // value from bteSupplier), NewOld and Property, in that order.
                Assert.Equal(new[] { "1:Goods_No=G1002", "1:Goods_No=G2001", "2:Category=上衣", "2:Supply_No=SP01", "2:NewOld=新品", "2:Property=正价" }, Rows(rows));

                // Modify reopens the group's goods numbers; Cancel keeps the group.
                control.gvDetail.FocusedRowHandle = 0;
                Answer(() => Bar(control, "barItemModify"), Dialogs.Do<SelectGoods>(f =>
                {
                    // Row 0 is the goods-number group, and its numbers reopen joined with a comma.
                    Assert.Equal("G1002,G2001", Ui.Find<Control>(f, "bmsGoods").Text);
                    Press(f, "btnCancel");
                }));
                Assert.Equal(6, Rows(rows).Count);
                control.gvDetail.FocusedRowHandle = 1;
                Answer(() => Bar(control, "barItemModify"), Dialogs.Do<SelectGoods>(f =>
                {
                    // Row 1 reopens with its four fields filled and bmsGoods empty, which leaves
                    // the trailing separator.
                    Assert.Equal("上衣|SP01|新品|正价|", string.Join("|", new[] { "bteCategory", "bteSupplier", "bteNewOld", "bteProperty", "bmsGoods" }.Select(n => Ui.Find<Control>(f, n).Text)));
                    Press(f, "btnOk");
                }));
                // Accepting the group with no change keeps the same six rows in the same order.
                Assert.Equal(new[] { "1:Goods_No=G1002", "1:Goods_No=G2001", "2:Category=上衣", "2:Supply_No=SP01", "2:NewOld=新品", "2:Property=正价" }, Rows(rows));

                Ui.Find<RadioButton>(control, "rdoGroupType2").Checked = true;
                string bill = Save(work);
                DataSet stored = Torvoza.Fgs.Agent.SPromoEx.SelectByID(bill);
                Assert.Equal(6, Rows(stored.Tables["SPromoExGoodsCondition"]).Count);
                // The group-type choice is saved as the bill option GoodsConditionGroupType, read
                // here as "2".
                Assert.Equal("2", Option(stored.Tables["SPromoExProp"], "GoodsConditionGroupType"));
            });
        }

        [Fact]
        public void BundleGoodsConditionsNeedABundleAndShareTheQuantity()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions24");
                Answer(() => work.Press("Add"), Yes);
                PromoGoodsCondition24 control = work.Field<PromoGoodsCondition24>("promoGoodsCondition1");
                List<string> seen = Answer(() => Bar(control, "barItemAdd"), Dialogs.Press("确定"));
                // In type 24, adding a goods condition before any bundle row exists only shows the
                // 必须先增加套餐 message.
                Assert.Contains(seen, s => s.Contains("必须先增加套餐"));

                GridView bundles = Grid(work);
                bundles.AddNewRow();
                Ui.Pump();
                // The new bundle's ID is read so the goods rows added later can be checked against
                // it.
                object first = bundles.GetFocusedRowCellValue("ID");
                Answer(() => Bar(control, "barItemAdd"), Dialogs.Do<SelectGoods>(f =>
                {
                    Answer(() => Pick(f, "bteBrand"), Tick("风尚"));
                    Answer(() => Pick(f, "bteSeason"), Tick("夏"));
                    Press(f, "btnOk");
                }));
                GridView view = Get<GridView>(control, "gvDetail");
                Assert.Equal(1, view.RowCount);
                DataGridView grid = (DataGridView)Get<Control>(control, "dgDetail").Controls[0];
                grid.CurrentCell = grid.Rows[0].Cells["Quantity"];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "2";
                // The quantity is typed in the grid's editing control, and PostEditor commits it
                // to the row.
                view.PostEditor();
                DataTable rows = control.DataSource;
                // The group has two rows, brand and season. Editing the one shown row sets
                // Quantity 2 on both, so a group shares one quantity.
                Assert.Equal(new[] { "2", "2" }, rows.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["Quantity"]).ToString("0")).ToArray());
                Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.Equal(Convert.ToString(first), Convert.ToString(r["ID"])));

                bundles.AddNewRow();
                Ui.Pump();
                // The goods list follows the focused bundle. A new bundle shows no rows, and
                // focusing the first bundle again shows its one group.
                Assert.Equal(0, view.RowCount);
                bundles.FocusedRowHandle = 0;
                Ui.Pump();
                Assert.Equal(1, view.RowCount);
            });
        }

        #endregion


        #region J5 J6 VIP, options, audit strip

        [Fact]
        public void VipConditionsTakeGradeAndSexOrSingleVips()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions3");
                NewBill(work, "会员条件");
                PromoVIPCondition control = work.Field<PromoVIPCondition>("promoVIPCondition1");
                List<string> refused = null;
                Answer(() => Bar(control, "barItemAdd"), Dialogs.Do<SelectVIP>(f =>
                {
                    // Grade 03 and sex 女 picked together form group 1.
                    Answer(() => Pick(f, "bcmVipGrade"), Tick("03"));
                    Answer(() => Pick(f, "bcmSex"), Tick("女"));
                    Press(f, "btnOk");
                }));
                Answer(() => Bar(control, "barItemAdd"), Dialogs.Do<SelectVIP>(f =>
                {
                    Answer(() => Pick(f, "bcmSex"), Tick("男"));
                    Answer(() => Pick(f, "bmsVip"), Tick("V0001", "V0003"));
                    // Single VIPs combined with a sex are refused. Unticking every sex then lets
                    // group 2 hold only the two VIPs.
                    refused = Answer(() => Press(f, "btnOk"), Dialogs.Press("确定"));
                    Answer(() => Pick(f, "bcmSex"), Dialogs.Do<Form>(m =>
                    {
                        Ui.Find<DataGridView>(m, "gridSelect").Rows.Cast<DataGridViewRow>().ToList().ForEach(r => r.Cells["Select"].Value = false);
                        Dialogs.Press("确定")(m);
                    }));
                    Press(f, "btnOk");
                }));
                Assert.Contains(refused, s => s.Contains("VIP不能和其他条件同时存在"));
                Assert.Equal(new[] { "1:VipGrade=03", "1:Sex=女", "2:Vip=V0001", "2:Vip=V0003" }, Rows(Main(work, "SPromoExVip")));

                GridView view = Get<GridView>(control, "gvVIPCondition");
                view.FocusedRowHandle = 1;
                // Row 1, the VIP group, reopens on double click with both numbers. Cancel changes
                // nothing.
                Answer(() => Raise(Get<Control>(control, "dgVIPCondition").Controls[0], "OnDoubleClick", EventArgs.Empty), Dialogs.Do<SelectVIP>(f =>
                {
                    Assert.Equal("V0001,V0003", Ui.Find<Control>(f, "bmsVip").Text);
                    Press(f, "btnCancel");
                }));
                view.FocusedRowHandle = 0;
                Answer(() => Bar(control, "barItemModify"), Dialogs.Do<SelectVIP>(f =>
                {
                    // Row 0 reopens with its grade and sex. After Cancel, the Delete that follows,
                    // confirmed with 是, acts on this still-focused row.
                    Assert.Equal("03|女", Ui.Find<Control>(f, "bcmVipGrade").Text + "|" + Ui.Find<Control>(f, "bcmSex").Text);
                    Press(f, "btnCancel");
                }));
                Answer(() => Bar(control, "barItemDelete"), Dialogs.Press("是"));
                Assert.Equal(new[] { "2:Vip=V0001", "2:Vip=V0003" }, Rows(Main(work, "SPromoExVip")));
            });
        }

        [Fact]
        public void OptionsAreStoredAndTheAuditStripShowsWhoDidWhat()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions3");
                NewBill(work, "选项");
                PromoOptions options = work.Field<PromoOptions>("promoOptions1");
                Ui.Find<CheckEdit>(options, "chkOnlyVip").Checked = true;
                Ui.Find<CheckEdit>(options, "chkCantUseValueCard").Checked = true;
                string bill = Save(work);
                DataTable prop = Torvoza.Fgs.Agent.SPromoEx.SelectByID(bill).Tables["SPromoExProp"];
                // Both ticked options are stored as "1".
                Assert.Equal("1", Option(prop, "OnlyVip"));
                Assert.Equal("1", Option(prop, "CantUseValueCard"));
                // Options left unticked are stored as well, with the value "0".
                Assert.Equal("0", Option(prop, "VipNotDiscount"));

                Answer(() => work.Press("Post"), Yes);
                ShowDataControl strip = work.Field<ShowDataControl>("showDataControl1");
                // After posting, the strip shows user and name for both the operator and the
                // poster, and today's date in the short format.
                Assert.Equal("admin/管理员", strip.lblOperator.Text);
                Assert.Equal("admin/管理员", strip.lblPostUser.Text);
                Assert.Equal(DateTime.Today.ToShortDateString(), strip.lblPostDate.Text);
                // The bill has not been cancelled, so the cancel date is empty.
                Assert.Equal("", strip.lblCancelDate.Text);
                Assert.True(options.OnlyVip);
                Assert.False(options.CantExchange);

                // Add clears both the options and the strip for the new bill.
                Answer(() => work.Press("Add"), Yes);
                Assert.False(options.OnlyVip);
                Assert.Equal("", strip.lblPostUser.Text);
            });
        }

        #endregion

        #region J7 XtraForm1

        [Fact]
        public void XtraForm1PickersReopenWithTheLastChoice()
        {
            Ui.Run(() =>
            {
                // The start form is created from the argument XtraForm1, then shown and pumped
                // before its pickers are used.
                Form form = Program.CreateStartForm(new[] { "XtraForm1" });
                form.Show();
                Ui.Pump();
                List<string> years = null;
                Answer(() => Pick(form, "buttonEditDorvitec1"), Dialogs.Do<Form>(m =>
                {
                    years = Ui.Find<DataGridView>(m, "gridSelect").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Year"].Value)).ToList();
                    Tick("2012")(m);
                }));
                // The year list offers 2011 to 2013. Ticking 2012 puts it in the edit box.
                Assert.Equal(new[] { "2011", "2012", "2013" }, years);
                Assert.Equal("2012", Ui.Find<Control>(form, "buttonEditDorvitec1").Text);
                Answer(() => Pick(form, "buttonEditDorvitec1"), Dialogs.Do<Form>(m =>
                {
                    // Reopening shows only the last choice, 2012, ticked. Tick only sets ticks, so
                    // ticking 2013 adds to 2012 and gives "2012,2013".
                    Assert.Equal(new[] { "2012" }, Ui.Find<DataGridView>(m, "gridSelect").Rows.Cast<DataGridViewRow>()
                        .Where(r => Convert.ToBoolean(r.Cells["Select"].Value)).Select(r => Convert.ToString(r.Cells["Year"].Value)));
                    Tick("2013")(m);
                }));
                Assert.Equal("2012,2013", Ui.Find<Control>(form, "buttonEditDorvitec1").Text);
                List<string> seen = Answer(() => Pick(form, "buttonEditDorvitec2"), Tick("3"));
                // The month picker's text starts with 选择月份.
                Assert.Contains(seen, s => s.StartsWith("选择月份"));
                Assert.Equal("3", Ui.Find<Control>(form, "buttonEditDorvitec2").Text);

                IButtonControl stores = (IButtonControl)Ui.Find<Control>(form, "buttonDorvitec1");
                Answer(() => stores.PerformClick(), Dialogs.Do<SelectCustomer>(f =>
                {
                    Answer(() => Pick(f, "bteCity"), Tick("广州"));
                    Press(f, "btnOk");
                }));
                Answer(() => stores.PerformClick(), Dialogs.Do<SelectCustomer>(f =>
                {
                    // The store dialog reopens with the city accepted before. A change to 深圳
                    // followed by Cancel is not kept.
                    Assert.Equal("广州", Ui.Find<Control>(f, "bteCity").Text);
                    Answer(() => Pick(f, "bteCity"), Tick("深圳"));
                    Press(f, "btnCancel");
                }));
                Answer(() => stores.PerformClick(), Dialogs.Do<SelectCustomer>(f =>
                {
                    Assert.Equal("广州", Ui.Find<Control>(f, "bteCity").Text);
                    Press(f, "btnCancel");
                }));

                IButtonControl goods = (IButtonControl)Ui.Find<Control>(form, "buttonDorvitec2");
                Answer(() => goods.PerformClick(), Dialogs.Do<SelectGoods>(f =>
                {
                    Answer(() => Pick(f, "bmsGoods"), Tick("G1001"));
                    // The goods filter narrows the list; what was ticked stays ticked.
                    Answer(() => Pick(f, "bmsGoods"), Dialogs.Do<Form>(m =>
                    {
                        Ui.Find<TextBox>(m, "txtFilter").Text = "亚麻";
                        ((IButtonControl)Ui.Find<Control>(m, "btnSearch")).PerformClick();
                        // The filter 亚麻 leaves G1003 and G1001 in the list. G1001, ticked before,
                        // stays ticked, so ticking G1003 gives both.
                        Assert.Equal(new[] { "G1003", "G1001" }, Ui.Find<DataGridView>(m, "gridSelect").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Goods_No"].Value)));
                        Tick("G1003")(m);
                    }));
                    Press(f, "btnOk");
                }));
                Answer(() => goods.PerformClick(), Dialogs.Do<SelectGoods>(f =>
                {
                    // The edit box keeps the order of the filtered list (G1003 first), while the
                    // reopened full list shows the ticks in its own row order.
                    Assert.Equal("G1003,G1001", Ui.Find<Control>(f, "bmsGoods").Text);
                    Answer(() => Pick(f, "bmsGoods"), Dialogs.Do<Form>(m =>
                    {
                        Assert.Equal(new[] { "G1001", "G1003" }, Ticked(m, "Goods_No"));
                        Dialogs.Press("取消")(m);
                    }));
                    Press(f, "btnCancel");
                }));
            });
        }

        #endregion
    }
}
