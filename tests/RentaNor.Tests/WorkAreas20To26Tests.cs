using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static RentaNor.Tests.Bills;

namespace RentaNor.Tests
{
    /// <summary>Work areas 20 to 26: the bill cycle of each type, the bundles of 24, the colour rows of 26, and the rules they rest on.</summary>
    public class WorkAreas20To26Tests
    {
        #region Helpers

        /// <summary>
        /// Ui.Run with a guard: a modal form left unanswered for 4 s is closed (Cancel) and named in the
        /// failure, so a test fails instead of hanging.
        /// </summary>
        private static void Run(Action body)
        {
            Ui.Run(() =>
            {
                System.Collections.Generic.List<string> stuck = new System.Collections.Generic.List<string>();
                System.Collections.Generic.Dictionary<Form, DateTime> open = new System.Collections.Generic.Dictionary<Form, DateTime>();
                using (Timer timer = new Timer())
                {
                    timer.Interval = 500;
                    timer.Tick += (sender, e) =>
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                        {
                            if (!open.ContainsKey(form))
                                open[form] = DateTime.Now;
                            else if ((DateTime.Now - open[form]).TotalSeconds > 4)
                            {
                                stuck.Add(form.Text + ": " + string.Join(" ", Ui.All(form).Select(c => c.Text)));
                                form.DialogResult = DialogResult.Cancel;
                            }
                        }
                    };
                    timer.Start();
                    try
                    {
                        body();
                    }
                    catch (Exception ex)
                    {
                        if (stuck.Count == 0)
                            throw;
                        throw new Exception(ex.Message + " | left open: " + string.Join(" / ", stuck), ex);
                    }
                }
                Assert.Empty(stuck);
            });
        }

        /// <summary>A user's cell edit: the editor opened on the focused row's cell, text typed, editor posted; returns the texts of the dialogs it opened.</summary>
        private static string Edit(GridView gv, string field, string text, params Action<Form>[] answers)
        {
            return Edit(gv, field, editor => editor.Text = text, answers);
        }

        /// <summary>A user's cell edit: the editor opened on the focused row's cell, filled by type, editor posted; returns the texts of the dialogs it opened.</summary>
        private static string Edit(GridView gv, string field, Action<Control> type, params Action<Form>[] answers)
        {
            DataGridView grid = (DataGridView)gv.GridControl.Controls[0];
            grid.CurrentCell = grid.Rows[gv.FocusedRowHandle].Cells[field];
            using (Dialogs dialogs = Answer(answers))
            {
                grid.BeginEdit(true);
                type(grid.EditingControl);
                gv.PostEditor();
                Ui.Pump();
                return string.Join("|", dialogs.Seen);
            }
        }

        /// <summary>A key pressed on the grid (Down, Delete), answering its confirmation.</summary>
        private static void Key(GridView gv, Keys key)
        {
            using (Answer())
            {
                Bills.Key(gv.GridControl.Controls[0], key);
            }
        }

        /// <summary>The bill cycle of Bills.Cycle, under Run's guard.</summary>
        private static void Cycle(string form, Action<WorkArea> rows, string table, Action<WorkArea, DataTable> shown)
        {
            Run(() => Bills.Cycle(form, rows, table, shown));
        }

        #endregion

        #region One bill cycle per work area

        [Fact]
        public void VipBirthdayByGradeBillCycle()
        {
            Cycle("FormPromotions20", w =>
            {
                w.Field<RadioButton>("rbBirthday").Checked = true;
                w.Field<Control>("txtBirthdayMax").Text = "2";
                w.Field<DevExpress.XtraEditors.CheckEdit>("chkSuitType").Checked = true;
                Row(Grid(w), "VipGrade", "03", "ConditionQuantity", 1, "Discount", 0.9m);
            }, "SPromoExSpType20", (w, t) =>
            {
                Assert.Equal("03", t.Rows[0]["VipGrade"]);
                Assert.True(w.Field<RadioButton>("rbBirthday").Checked && w.Field<DevExpress.XtraEditors.CheckEdit>("chkSuitType").Checked);
                Assert.Equal("2", w.Field<Control>("txtBirthdayMax").Text);
            });
        }

        [Fact]
        public void CashBackBillCycle()
        {
            Cycle("FormPromotions21", w => Row(Grid(w), "VipGrade", "02", "PaymentID", "01", "BackMoneyScale", 0.05m), "SPromoExSpType21",
                (w, t) => Assert.Equal("现金", t.Rows[0]["PaymentName"]));
        }

        [Fact]
        public void ReduceByPiecesBillCycle()
        {
            Cycle("FormPromotions22", w => Row(Grid(w), "ConditionQuantity", 3, "SPromoAmount", 50), "SPromoExSpType22",
                (w, t) => Assert.Equal(50m, Convert.ToDecimal(t.Rows[0]["SPromoAmount"])));
        }

        [Fact]
        public void ShoppingPointsBillCycle()
        {
            // Add leaves one blank row to fill.
            Cycle("FormPromotions23", w =>
            {
                Cells(Grid(w), "VipGrade", "01", "Integral", 2);
                w.Field<DevExpress.XtraEditors.CheckEdit>("chkNotOverlayCalculate").Checked = true;
                w.Field<DevExpress.XtraEditors.CheckEdit>("chkOverlayAll").Checked = true;
            }, "SPromoExSpType23", (w, t) =>
            {
                Assert.Equal(2m, Convert.ToDecimal(t.Rows[0]["Integral"]));
                Assert.True(w.Field<DevExpress.XtraEditors.CheckEdit>("chkNotOverlayCalculate").Checked && w.Field<DevExpress.XtraEditors.CheckEdit>("chkOverlayAll").Checked);
                Assert.Equal(2, Main(w).SpDateType);
            });
        }

        [Fact]
        public void BundleBillCycle()
        {
            Cycle("FormPromotions24", w =>
            {
                Row(Grid(w), "Package", "夏装套餐", "Amount", 399);
                using (new Dialogs(PickGoods(Tick("G1001"))))
                {
                    Bar(w.Field<Control>("promoGoodsCondition1"), "barItemAdd");
                }
                DataTable goods = w.Field<PromoGoodsCondition24>("promoGoodsCondition1").DataSource;
                goods.Rows[0]["Quantity"] = 2;
            }, "SPromoExSpType24",
                (w, t) => Assert.Equal("夏装套餐", t.Rows[0]["Package"]));
        }

        [Fact]
        public void QuantityDiscountBillCycle()
        {
            Cycle("FormPromotions25", w =>
            {
                w.Field<DevExpress.XtraEditors.ComboBoxEdit>("cboxDiscountOrder").SelectedIndex = 1;
                Row(Grid(w), "ConditionQuantity", 3, "ContentQuantity", 1, "Discount", 0.8m);
            }, "SPromoExSpType25", (w, t) =>
            {
                Assert.Equal(0.8m, Convert.ToDecimal(t.Rows[0]["Discount"]));
                Assert.Equal(1, w.Field<DevExpress.XtraEditors.ComboBoxEdit>("cboxDiscountOrder").SelectedIndex);
            });
        }

        [Fact]
        public void ColourPriceBillCycle()
        {
            Cycle("FormPromotions26", w => Row(Grid(w), "Goods_No", "G1001", "Goods_Name", "纯棉圆领T恤", "ColorID", "01", "Color", "黑色", "UnitPrice", 79), "SPromoExSpType26",
                (w, t) => Assert.Equal("01", t.Rows[0]["ColorID"]));
        }

        #endregion

        #region Bundles (24) and colour rows (26)

        /// <summary>
        /// 24: two bundles, each with its goods group and quantity, are stored with the goods keyed to their
        /// bundle's ID; Copy gives the bundles new IDs and moves their goods with them, the source unchanged.
        /// (The goods grid's refusal before a bundle and its following the focused bundle: DialogTests.)
        /// </summary>
        [Fact]
        public void BundlesHoldTheirGoodsAndCopyReKeysThem()
        {
            Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions24");
                Press(work, "Add");
                Main(work).Priority = "1";
                PromoGoodsCondition24 goods = work.Field<PromoGoodsCondition24>("promoGoodsCondition1");
                GridView bundles = Grid(work);
                foreach (string[] bundle in new[] { new[] { "夏装", "G1001" }, new[] { "裙装", "G2001" } })
                {
                    Row(bundles, "Package", bundle[0], "Amount", 299);
                    using (new Dialogs(PickGoods(Tick(bundle[1]))))
                    {
                        Bar(goods, "barItemAdd");
                    }
                    Edit(goods.gvDetail, "Quantity", "2");
                }
                Assert.Contains("保存成功", Press(work, "Save"));

                string bill = Main(work).SPromoID;
                DataTable stored = Stored(bill, "SPromoEx24GoodsCondition");
                Assert.Equal(2, stored.Rows.Count);
                Assert.All(stored.Rows.Cast<DataRow>(), r => Assert.Equal(2m, Convert.ToDecimal(r["Quantity"])));
                DataRow summer = Stored(bill, "SPromoExSpType24").Select("Package = '夏装'")[0];
                Assert.Equal("G1001", stored.Select("ID = '" + summer["ID"] + "'")[0]["Value"]);

                Press(work, "Copy");
                string copy = Main(work).SPromoID;
                Assert.NotEqual(bill, copy);
                DataRow copied = Stored(copy, "SPromoExSpType24").Select("Package = '夏装'")[0];
                Assert.NotEqual(Convert.ToString(summer["ID"]), Convert.ToString(copied["ID"]));
                Assert.Equal("G1001", Stored(copy, "SPromoEx24GoodsCondition").Select("ID = '" + copied["ID"] + "'")[0]["Value"]);
                Assert.Equal(2, Stored(bill, "SPromoEx24GoodsCondition").Select("ID = '" + summer["ID"] + "' OR Value = 'G2001'").Length);
            });
        }

        /// <summary>The items of the colour column's combo box.</summary>
        private static object[] Colours(GridView gv)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemComboBox)gv.Columns["ColorID"].ColumnEdit).Items.Cast<object>().ToArray();
        }

        /// <summary>Chooses an item of the open cell's combo box, as a user picks it from the list.</summary>
        private static string Choose(GridView gv, string field, string item)
        {
            return Edit(gv, field, editor => ((ComboBox)editor).SelectedItem = item);
        }

        /// <summary>
        /// 26: goods are checked against the user's brands (clerk: 风尚 only) and fill their name; the colour
        /// list follows the goods entered; a colour the goods lacks is refused; the unified discount and the
        /// unified price set every row (a discount above 1 refused).
        /// </summary>
        [Fact]
        public void ColourRowsAreCheckedAndPricedTogether()
        {
            Run(() =>
            {
                WorkArea work = WorkArea.StartAs("clerk", "FormPromotions26");
                Press(work, "Add");
                Tab(work, "tabPromo");
                GridView gv = Grid(work);
                gv.AddNewRow();
                Assert.Contains("该货号不存在或者没有该货号的权限", Edit(gv, "Goods_No", "G2001"));
                Assert.Equal("", gv.GetFocusedRowCellValue("Goods_No"));
                Assert.Equal("", Edit(gv, "Goods_No", "G1001"));
                Assert.Equal("纯棉圆领T恤", gv.GetFocusedRowCellValue("Goods_Name"));
                Assert.Equal(new object[] { "01：黑色", "02：白色" }, Colours(gv));
                Choose(gv, "ColorID", "02：白色");
                Assert.Equal("02", gv.GetFocusedRowCellValue("ColorID"));
                Assert.Equal("白色", gv.GetFocusedRowCellValue("Color"));

                gv.AddNewRow();
                Edit(gv, "Goods_No", "G1002");
                Assert.Equal(new object[] { "04：蓝色" }, Colours(gv));
                gv.FocusedRowHandle = 0;
                Assert.Contains("该货号不含该颜色", Choose(gv, "ColorID", "04：蓝色"));
                Assert.Equal("", gv.GetRowCellValue(0, "ColorID"));

                work.Field<DevExpress.XtraEditors.CheckEdit>("chkDiscount").Checked = true;
                work.Field<Control>("txtData").Text = "1.2";
                using (Dialogs dialogs = Answer())
                {
                    ((IButtonControl)work.Field<Control>("btnOK")).PerformClick();
                    Assert.Contains("折扣不能大于1", string.Join("|", dialogs.Seen));
                }
                work.Field<Control>("txtData").Text = "0.8";
                ((IButtonControl)work.Field<Control>("btnOK")).PerformClick();
                Assert.Equal(79.2m, Convert.ToDecimal(gv.GetRowCellValue(0, "UnitPrice")));
                Assert.Equal(239.2m, Convert.ToDecimal(gv.GetRowCellValue(1, "UnitPrice")));
                Assert.True(Convert.ToBoolean(gv.GetRowCellValue(1, "IsDiscount")));
                // The grid fills the tab below the bar and shows its rows; painting them opens Discount to editing.
                DataGridView shown = Ui.Find<DataGridView>(work.Field<Control>("dgPromo"));
                Ui.Pump();
                shown.Refresh();
                Assert.True(shown.DisplayedRowCount(false) >= 2);
                Assert.Equal(work.Field<Control>("tabPromo").ClientSize.Height, work.Field<Control>("dgPromo").Bottom + 2);
                Assert.True(gv.Columns["Discount"].OptionsColumn.AllowEdit);
                Assert.False(gv.Columns["UnitPrice"].OptionsColumn.AllowEdit);
                work.Field<DevExpress.XtraEditors.CheckEdit>("chkDiscount").Checked = false;
                work.Field<Control>("txtData").Text = "88";
                ((IButtonControl)work.Field<Control>("btnOK")).PerformClick();
                Assert.Equal(88m, Convert.ToDecimal(gv.GetRowCellValue(1, "UnitPrice")));
                Assert.False(Convert.ToBoolean(gv.GetRowCellValue(1, "IsDiscount")));
            });
        }

        /// <summary>
        /// 26: the import reads goods, colour and price (or discount) lines, keeps only pairs that exist
        /// in vGoodsColor, and fills name, colour and the other of price/discount from the list price;
        /// the imported rows are saved with the bill.
        /// </summary>
        [Fact]
        public void ColourImportJoinsOnGoodsAndColour()
        {
            Run(() =>
            {
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "t5-import.csv");
                System.IO.File.WriteAllText(file, "货号,颜色,折扣\nG1001,01,0.5\nG1001,03,0.5\nG2001,03,0.85\n");
                WorkArea work = WorkArea.Start("FormPromotions26");
                Press(work, "Add");
                Main(work).Priority = "1";
                Tab(work, "tabPromo");
                using (new Dialogs(Dialogs.Do<Dorvitec.Windows.ImportDataForm>(f =>
                {
                    using (new Dialogs(OpenFile(file)))
                    {
                        ((IButtonControl)Ui.Find<Control>(f, "btnBrowse")).PerformClick();
                    }
                    Assert.Equal(file, Ui.Find<Control>(f, "txtFile").Text);
                    ((RadioButton)Ui.Find<Control>(f, "rdoDiscount")).Checked = true;
                    Dialogs.Press("确定")(f);
                })))
                {
                    ((IButtonControl)work.Field<Control>("btnBatchImport")).PerformClick();
                    Ui.Pump();
                }
                DataTable rows = (DataTable)work.Field<DevExpress.XtraGrid.GridControl>("dgPromo").DataSource;
                Assert.Equal(2, rows.Rows.Count);
                DataRow dress = rows.Select("Goods_No = 'G2001'")[0];
                Assert.Equal("红色", dress["Color"]);
                Assert.Equal("碎花连衣裙", dress["Goods_Name"]);
                Assert.Equal(339.15m, Convert.ToDecimal(dress["UnitPrice"]));
                Assert.True(Convert.ToBoolean(dress["IsDiscount"]));
                Assert.Contains("保存成功", Press(work, "Save"));
                Assert.Equal(2, Stored(Main(work).SPromoID, "SPromoExSpType26").Rows.Count);

                // A stored row deleted in Modify is passed over by the unified discount.
                Press(work, "Modify");
                Tab(work, "tabPromo");
                Grid(work).FocusedRowHandle = 0;
                Key(Grid(work), Keys.Delete);
                work.Field<DevExpress.XtraEditors.CheckEdit>("chkDiscount").Checked = true;
                work.Field<Control>("txtData").Text = "0.5";
                ((IButtonControl)work.Field<Control>("btnOK")).PerformClick();
                rows = (DataTable)work.Field<DevExpress.XtraGrid.GridControl>("dgPromo").DataSource;
                Assert.Equal(199.5m, Convert.ToDecimal(rows.Select("Goods_No = 'G2001'")[0]["UnitPrice"]));
            });
        }

        #endregion

        #region Rules the work areas rest on

        /// <summary>
        /// The save checks of the bill cycle (20): method rows required and complete, a birthday rule,
        /// priority, the balance discount in (0, 1], lapse after effect; each refusal keeps the bill
        /// unsaved and editable, and 否 to "all stores?" saves nothing.
        /// </summary>
        [Fact]
        public void SaveChecksRefuseAnIncompleteBill()
        {
            Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions20");
                Press(work, "Add");
                PromoMainInfo main = Main(work);
                main.Priority = "1";
                Assert.Contains("请设置数量条件价格", Press(work, "Save"));
                Row(Grid(work), "VipGrade", "03", "Discount", 0.9m);
                Assert.Contains("请设置数量条件价格", Press(work, "Save"));
                Grid(work).SetRowCellValue(0, "ConditionQuantity", 1);

                work.Field<RadioButton>("rbBirthMonth").Checked = false;
                Assert.Contains("‘生日当月’或‘生日当日’必须设置一个", Press(work, "Save"));
                work.Field<RadioButton>("rbBirthday").Checked = true;
                main.Priority = "";
                Assert.Contains("优先级必须设置", Press(work, "Save"));
                main.Priority = "1";
                main.BalanceDiscount = 1.2m;
                Assert.Contains("商场额计算折扣要大于0并且不能大于1", Press(work, "Save"));
                main.BalanceDiscount = 1;
                DateTime lapse = main.LapseDate;
                main.LapseDate = main.TakeEffectDate.AddDays(-1);
                Assert.Contains("失效日期不能小于生效日期", Press(work, "Save"));
                main.LapseDate = lapse;
                Assert.Contains("没有选择促销店铺", Press(work, "Save", Dialogs.Press("否")));
                Assert.Null(Header(main.SPromoID));
                Assert.True(work.Offers("Save"));

                Assert.Contains("保存成功", Press(work, "Save"));
                Assert.Equal("day", Stored(main.SPromoID, "SPromoExProp").Select("Name = 'BirthdayType'")[0]["Value"]);
            });
        }

        /// <summary>
        /// Type rules: 21's grade and payment are picked from their lists (an unknown payment refused, the
        /// name filled in); by amount bands it needs a cash-back amount (a ratio is not enough) and shows
        /// the band columns again on display; 23's birthday range needs its days; 26 refuses a negative price
        /// and an empty goods list.
        /// </summary>
        [Fact]
        public void TypeRulesOfCashBackPointsAndColourPrices()
        {
            Run(() =>
            {
                WorkArea cash = WorkArea.Start("FormPromotions21");
                Press(cash, "Add");
                Main(cash).Priority = "1";
                cash.Field<DevExpress.XtraEditors.RadioGroup>("rdoType").SelectedIndex = 1;
                GridView gv = Grid(cash);
                Row(gv, "BackMoneyScale", 0.05m);
                Choose(gv, "VipGrade", "02 : 银卡");
                Edit(gv, "PaymentID", "09");
                DataGridView grid = (DataGridView)gv.GridControl.Controls[0];
                Assert.Equal("没有此付款方式", grid.CurrentCell.ErrorText);
                grid.CancelEdit();
                grid.EndEdit();
                Choose(gv, "PaymentID", "01：现金");
                Assert.Equal("现金", gv.GetFocusedRowCellValue("PaymentName"));
                Assert.Equal("02", gv.GetFocusedRowCellValue("VipGrade"));
                Assert.Contains("VIP等级、付款方式、返现金额", Press(cash, "Save"));
                Grid(cash).SetRowCellValue(0, "MinMoney", 0);
                Grid(cash).SetRowCellValue(0, "MaxMoney", 500);
                Grid(cash).SetRowCellValue(0, "BackMoney", 20);
                Assert.Contains("保存成功", Press(cash, "Save"));
                string bill = Main(cash).SPromoID;
                Assert.Equal(20m, Convert.ToDecimal(Stored(bill, "SPromoExSpType21").Rows[0]["BackMoney"]));
                WorkArea shown = WorkArea.Start("FormPromotions21", bill);
                Assert.Equal(1, shown.Field<DevExpress.XtraEditors.RadioGroup>("rdoType").SelectedIndex);
                Assert.True(Grid(shown).Columns["BackMoney"].Visible);
                Assert.False(Grid(shown).Columns["BackMoneyScale"].Visible);

                WorkArea points = WorkArea.Start("FormPromotions23");
                Press(points, "Add");
                Main(points).Priority = "1";
                Cells(Grid(points), "VipGrade", "01", "Integral", 2);
                points.Field<RadioButton>("rbBirthRangeDay").Checked = true;
                Assert.Contains("请输入生日前后天数", Press(points, "Save"));
                points.Field<DevExpress.XtraEditors.TextEdit>("txtBirthRangeDay").Text = "3";
                Assert.Contains("保存成功", Press(points, "Save"));

                WorkArea colour = WorkArea.Start("FormPromotions26");
                Press(colour, "Add");
                Main(colour).Priority = "1";
                Assert.Contains("请设置促销方式", Press(colour, "Save"));
                Row(Grid(colour), "Goods_No", "G1001", "ColorID", "01", "UnitPrice", -1);
                Assert.Contains("零售价小于0", Press(colour, "Save"));
                Assert.Null(Header(Main(colour).SPromoID));
            });
        }

        /// <summary>
        /// Method rows (25): Down adds a row with zero defaults, a repeated condition quantity is refused
        /// in the cell, Delete removes the focused row after 是.
        /// </summary>
        [Fact]
        public void MethodRowsAddRefuseDuplicatesAndDelete()
        {
            Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions25");
                Press(work, "Add");
                GridView gv = Grid(work);
                DataGridView grid = (DataGridView)gv.GridControl.Controls[0];
                Key(gv, Keys.Down);
                Assert.Equal(1, gv.RowCount);
                Assert.Equal(0m, Convert.ToDecimal(gv.GetRowCellValue(0, "Discount")));
                Edit(gv, "ConditionQuantity", "3");
                Key(gv, Keys.Down);
                Assert.Equal(2, gv.RowCount);
                Edit(gv, "ConditionQuantity", "3");
                Assert.Equal("数量(条件)不能重复,请检查！", grid.CurrentCell.ErrorText);
                grid.CancelEdit();
                grid.EndEdit();
                Edit(gv, "ConditionQuantity", "5");
                Assert.Equal(5m, Convert.ToDecimal(gv.GetRowCellValue(1, "ConditionQuantity")));
                gv.FocusedRowHandle = 0;
                Key(gv, Keys.Delete);
                Assert.Equal(1, gv.RowCount);
                Assert.Equal(5m, Convert.ToDecimal(gv.GetRowCellValue(0, "ConditionQuantity")));
            });
        }

        /// <summary>
        /// Without rights to every store of a bill (clerk, all-store bill): 24 shows Cancel to everyone but
        /// refuses it, as it refuses Post, Delete, the goods tab and the save; 20 hides Cancel without the right.
        /// </summary>
        [Fact]
        public void StoreRightsRefusals()
        {
            Run(() =>
            {
                WorkArea admin = WorkArea.Start("FormPromotions24");
                string bill = SaveNew(admin, "全部店铺", w =>
                {
                    Row(Grid(w), "Package", "套餐", "Amount", 199);
                    using (new Dialogs(PickGoods(Tick("G1001"))))
                    {
                        Bar(w.Field<Control>("promoGoodsCondition1"), "barItemAdd");
                    }
                    w.Field<PromoGoodsCondition24>("promoGoodsCondition1").DataSource.Rows[0]["Quantity"] = 1;
                });

                WorkArea clerk = WorkArea.StartAs("clerk", "FormPromotions24", bill);
                Assert.Equal(bill, Main(clerk).SPromoID);
                Assert.Contains("店铺权限不足，不允许取消!", Press(clerk, "Cancel"));
                Assert.Contains("店铺权限不足，不允许审核!", Press(clerk, "Post"));
                Assert.Contains("店铺权限不足，不允许删除!", Press(clerk, "Delete"));
                using (Dialogs dialogs = Answer())
                {
                    Tab(clerk, "xtraTabPage2");
                    Assert.Contains(dialogs.Seen, t => t.Contains("店铺权限不足，不允许查看!"));
                }
                clerk.Press("Modify");
                Assert.Contains("当前用户的店铺权限不足，不允许保存", Press(clerk, "Save"));
                DataRow header = Header(bill);
                Assert.False(Convert.ToBoolean(header["Posted"]) || Convert.ToBoolean(header["Cancel"]));
                Assert.True(Convert.IsDBNull(header["ModifyOperator"]) || Convert.ToString(header["ModifyOperator"]) == "");

                Assert.False(Ui.Find<Control>(WorkArea.StartAs("clerk", "FormPromotions20").Console, "btnCancel").Visible);
            });
        }

        /// <summary>
        /// Started with a bill number (as Program.Main with two arguments), 26 shows the bill and its
        /// grid keys work after Modify (Down adds a row); Reset drops the edit; Close closes the console.
        /// </summary>
        [Fact]
        public void OpenedWithABillNumberResetAndClose()
        {
            Run(() =>
            {
                string bill = SaveNew(WorkArea.Start("FormPromotions26"), "按颜色", w => Row(Grid(w), "Goods_No", "G1001", "ColorID", "01", "UnitPrice", 79));
                WorkArea work = WorkArea.Start("FormPromotions26", bill);
                Assert.Equal("按颜色", Main(work).Description);
                Assert.True(work.Offers("Post"));
                work.Press("Modify");
                GridView gv = Grid(work);
                gv.FocusedRowHandle = 0;
                Key(gv, Keys.Down);
                Assert.Equal(2, gv.RowCount);
                Main(work).Description = "不要了";
                Press(work, "Reset");
                Assert.Equal("按颜色", Main(work).Description);
                Assert.Equal(1, gv.RowCount);
                work.Press("Close");
                Assert.False(work.Console.Visible);
            });
        }

        #endregion
    }
}
