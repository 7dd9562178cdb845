using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static RentaNor.Tests.Bills;

namespace RentaNor.Tests
{
    /// <summary>Work areas 7 to 12: the bill cycle of each type and the jobs only some of them offer.</summary>
    public class WorkAreas7To12Tests
    {
        #region Helpers

        /// <summary>
        /// Ticks exactly the rows of a pick list that show one of the values, then presses 确定. Other
        /// modal forms (the one the list was opened from) are left alone.
        /// </summary>
        private static Action<Form> Tick(params string[] values)
        {
            return form =>
            {
                DataGridView grid = Ui.All(form).OfType<DataGridView>().FirstOrDefault(g => g.Columns.Contains("Select"));
                if (grid == null)
                    return;
                foreach (DataGridViewRow row in grid.Rows)
                {
                    row.Cells["Select"].Value = row.Cells.Cast<DataGridViewCell>().Any(c => values.Contains(Convert.ToString(c.Value)));
                }
                Dialogs.Press("确定")(form);
            };
        }

        /// <summary>Adds (新增) or changes (修改, on the focused group) a goods condition of goods numbers.</summary>
        private static void GoodsCondition(WorkArea work, string item, params string[] goods)
        {
            using (new Dialogs(PickGoods(Tick(goods))))
            {
                Bar(work.Field<Control>("promoGoodsCondition1"), item);
            }
        }

        private static GridView Groups(WorkArea work)
        {
            return work.Field<PromoGoodsCondition>("promoGoodsCondition1").gvDetail;
        }

        /// <summary>The rows the price grid shows (its filter applied).</summary>
        private static string[] Shown(WorkArea work)
        {
            GridView gv = Grid(work);
            return Enumerable.Range(0, gv.RowCount).Select(i => Convert.ToString(gv.GetRowCellValue(i, "Goods_No"))).ToArray();
        }

        /// <summary>Clicks a button of the work area after opening the tab it sits on, as a user must.</summary>
        private static void Click(WorkArea work, string button)
        {
            Control control = work.Field<Control>(button);
            Reveal(control);
            ((IButtonControl)control).PerformClick();
            Ui.Pump();
        }

        /// <summary>A user's cell edit: the editor opened on the cell, text typed, posted. Returns the refusal, if any.</summary>
        private static string Edit(GridView gv, int handle, string field, string text)
        {
            DataGridView grid = (DataGridView)gv.GridControl.Controls[0];
            Reveal(grid);
            gv.FocusedRowHandle = handle;
            grid.CurrentCell = grid.Rows[handle].Cells[field];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            gv.PostEditor();
            Ui.Pump();
            return grid.CurrentCell.ErrorText;
        }

        /// <summary>Writes a small workbook (first sheet named sheet) with the given rows, the first being the header.</summary>
        private static string Workbook(string file, string sheet, params object[][] rows)
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), file);
            NPOI.SS.UserModel.IWorkbook book = file.EndsWith(".xlsx") ? (NPOI.SS.UserModel.IWorkbook)new NPOI.XSSF.UserModel.XSSFWorkbook() : new NPOI.HSSF.UserModel.HSSFWorkbook();
            NPOI.SS.UserModel.ISheet page = book.CreateSheet(sheet);
            for (int r = 0; r < rows.Length; r++)
            {
                NPOI.SS.UserModel.IRow row = page.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++)
                {
                    if (rows[r][c] is string)
                        row.CreateCell(c).SetCellValue((string)rows[r][c]);
                    else if (rows[r][c] != null)
                        row.CreateCell(c).SetCellValue(Convert.ToDouble(rows[r][c]));
                }
            }
            using (System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Create))
                book.Write(fs);
            return path;
        }

        /// <summary>Sets a goods' list price in the stand-in server's database.</summary>
        private static void ListPrice(string goodsNo, decimal price)
        {
            string file = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RentaNor.db");
            using (Mono.Data.Sqlite.SqliteConnection connection = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + file + ";Version=3;"))
            using (Mono.Data.Sqlite.SqliteCommand command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = "UPDATE Goods SET UnitPrice = @price WHERE Goods_No = @goods";
                command.Parameters.AddWithValue("@price", price);
                command.Parameters.AddWithValue("@goods", goodsNo);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>The text of a cell of the first sheet of a workbook file.</summary>
        private static string CellText(string path, string sheet, int row, int column)
        {
            using (System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                NPOI.SS.UserModel.ICell cell = NPOI.SS.UserModel.WorkbookFactory.Create(fs).GetSheet(sheet).GetRow(row).GetCell(column);
                return cell == null ? null : cell.ToString();
            }
        }

        /// <summary>Searches with FindPromo's defaults; returns how many bills the lookup list shows.</summary>
        private static int Search(WorkArea work)
        {
            using (new Dialogs(Dialogs.Press("确定")))
            {
                work.Press("Find");
            }
            return Ui.Find<DataGridView>(Ui.Find<Dorvitec.Windows.LookupGridTools>(work.Console)).Rows.Count;
        }

        /// <summary>The bill cycle of Bills.Cycle, its prompts answered by Yes.</summary>
        private static void Cycle(string form, Action<WorkArea> rows, string table, Action<WorkArea, DataTable> shown)
        {
            Ui.Run(() => Bills.Cycle(form, rows, table, shown));
        }

        #endregion

        #region Jobs of some types

        /// <summary>
        /// 7: each goods-condition group has its price rows, built from the goods' list prices when the
        /// condition is added or changed and dropped with it; focusing a group shows only its rows.
        /// </summary>
        [Fact]
        public void RetailPriceRowsFollowGoodsGroups()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions7");
                Press(work, "Add");
                GoodsCondition(work, "barItemAdd", "G1001", "G1002");
                GoodsCondition(work, "barItemAdd", "G2001");
                Assert.Equal(new[] { "G2001" }, Shown(work));
                Groups(work).FocusedRowHandle = 0;
                Ui.Pump();
                Assert.Equal(new[] { "G1001", "G1002" }, Shown(work));
                Assert.Equal(299m, Convert.ToDecimal(Grid(work).GetRowCellValue(1, "UnitPrice")));
                Assert.Equal(false, Grid(work).GetRowCellValue(1, "IsDiscount"));

                GoodsCondition(work, "barItemModify", "G1001", "G1003");
                Assert.Equal(new[] { "G1001", "G1003" }, Shown(work));
                Assert.Equal(199m, Convert.ToDecimal(Grid(work).GetRowCellValue(1, "UnitPrice")));

                // The changed group is listed last now; the G2001 group is deleted.
                Groups(work).FocusedRowHandle = Enumerable.Range(0, 2).Single(i => Convert.ToString(Groups(work).GetRowCellValue(i, "Value")) == "G2001");
                using (new Dialogs(Yes))
                {
                    Bar(work.Field<Control>("promoGoodsCondition1"), "barItemDelete");
                }
                DataTable rows = (DataTable)work.Field<DevExpress.XtraGrid.GridControl>("dgPromo").DataSource;
                Assert.Equal(new[] { "G1001", "G1003" }, rows.Rows.Cast<DataRow>().Select(r => (string)r["Goods_No"]).ToArray());
                Assert.Equal(1, Groups(work).RowCount);
            });
        }

        /// <summary>
        /// 7: a price typed for a goods sets its discount from the list price, a discount sets its
        /// price; the unified button sets every row of the focused group (a discount above 1 refused).
        /// </summary>
        [Fact]
        public void RetailPricePerGoodsAndUnified()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions7");
                Press(work, "Add");
                Main(work).Priority = "1";
                GoodsCondition(work, "barItemAdd", "G1001", "G1002");
                GoodsCondition(work, "barItemAdd", "G2001");
                Groups(work).FocusedRowHandle = 0;
                Ui.Pump();
                GridView gv = Grid(work);

                Assert.Equal("", Edit(gv, 0, "UnitPrice", "49.5"));
                Assert.Equal(0.5m, Convert.ToDecimal(gv.GetRowCellValue(0, "Discount")));

                work.Field<DevExpress.XtraEditors.CheckEdit>("chkDiscount").Checked = true;
                work.Field<Control>("txtData").Text = "1.5";
                using (Dialogs dialogs = new Dialogs(Yes))
                {
                    Click(work, "btnOK");
                    Assert.Contains(dialogs.Seen, t => t.Contains("折扣不能大于1"));
                }
                work.Field<Control>("txtData").Text = "0.8";
                Click(work, "btnOK");
                Assert.Equal(new[] { 79.2m, 239.2m }, new[] { 0, 1 }.Select(i => Convert.ToDecimal(gv.GetRowCellValue(i, "UnitPrice"))).ToArray());
                Assert.Equal(true, gv.GetRowCellValue(1, "IsDiscount"));

                Assert.Equal("", Edit(gv, 1, "Discount", "0.5"));
                Assert.Equal(149.5m, Convert.ToDecimal(gv.GetRowCellValue(1, "UnitPrice")));

                work.Field<DevExpress.XtraEditors.CheckEdit>("chkDiscount").Checked = false;
                work.Field<Control>("txtData").Text = "88";
                Click(work, "btnOK");
                Assert.Equal(false, gv.GetRowCellValue(0, "IsDiscount"));

                // A goods whose list price is 0 takes the typed price, with a discount of 0.
                ListPrice("G1003", 0);
                GoodsCondition(work, "barItemAdd", "G1003");
                Assert.Equal("", Edit(gv, 0, "UnitPrice", "50"));
                Assert.Equal(new[] { 50m, 0m }, new[] { "UnitPrice", "Discount" }.Select(f => Convert.ToDecimal(gv.GetRowCellValue(0, f))).ToArray());

                Assert.Contains("保存成功", Press(work, "Save"));
                DataTable stored = Stored(Main(work).SPromoID, "SPromoExSpType7");
                Assert.Equal(88m, Convert.ToDecimal(stored.Select("Goods_No = 'G1002'")[0]["UnitPrice"]));
                Assert.Equal(399m, Convert.ToDecimal(stored.Select("Goods_No = 'G2001'")[0]["UnitPrice"]));
            });
        }

        /// <summary>
        /// 7: the Excel import (货号, 零售价) adds one goods group with the sheet's prices; goods the
        /// user has no brand right for are refused with a message.
        /// </summary>
        [Fact]
        public void RetailPriceExcelImport()
        {
            string file = Workbook("RentaNor-retail-prices.xls", "Sheet1", new object[] { "货号", "零售价" }, new object[] { "G1001", 79 }, new object[] { "G2002", 200 });
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.StartAs("clerk", "FormPromotions7");
                Press(work, "Add");
                Main(work).Priority = "1";
                using (Dialogs dialogs = new Dialogs(OpenFile(file), Yes))
                {
                    Click(work, "btnBatchImport");
                    Assert.Contains(dialogs.Seen, t => t.Contains("存在货号导入失败"));
                }
                DataTable rows = (DataTable)work.Field<DevExpress.XtraGrid.GridControl>("dgPromo").DataSource;
                DataRow row = rows.Rows.Cast<DataRow>().Single();
                Assert.Equal("G1001", row["Goods_No"]);
                Assert.Equal(79m, Convert.ToDecimal(row["UnitPrice"]));
                Assert.Equal(0.798m, Convert.ToDecimal(row["Discount"]));
                Assert.Equal(1, Groups(work).RowCount);
                Assert.Equal("货号", Groups(work).GetRowCellValue(0, "FieldCaption"));

                // A goods number that does not exist is refused with the same message.
                string unknown = Workbook("RentaNor-retail-unknown.xls", "Sheet1", new object[] { "货号", "零售价" }, new object[] { "G9999", 50 });
                using (Dialogs dialogs = new Dialogs(OpenFile(unknown), Yes))
                {
                    Click(work, "btnBatchImport");
                    Assert.Contains(dialogs.Seen, t => t.Contains("存在货号导入失败"));
                }
                Assert.Equal(1, Groups(work).RowCount);
            });
        }

        /// <summary>11: the payment is chosen from the server's list ("ID：Name"), stored by ID and shown with its name.</summary>
        [Fact]
        public void PaymentChosenFromListAndJoinedBack()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions11");
                Press(work, "Add");
                Main(work).Priority = "1";
                GridView gv = Grid(work);
                gv.AddNewRow();
                Assert.Equal(new[] { "01：现金", "02：银行卡", "03：代用券", "04：储值卡" },
                    ((DevExpress.XtraEditors.Repository.RepositoryItemComboBox)gv.Columns["PaymentID"].ColumnEdit).Items.Cast<object>().Select(Convert.ToString).ToArray());
                Assert.Equal("没有此付款方式", Edit(gv, 0, "PaymentID", "09：无"));
                Assert.Equal("", Edit(gv, 0, "PaymentID", "04：储值卡"));
                Assert.Equal("储值卡", gv.GetRowCellValue(0, "PaymentName"));
                Assert.Equal("", Edit(gv, 0, "Discount", "0.9"));
                Assert.Contains("保存成功", Press(work, "Save"));
                string bill = Main(work).SPromoID;
                Assert.Equal("04", Stored(bill, "SPromoExSpType11").Rows[0]["PaymentID"]);
                Assert.Equal("储值卡", Grid(work).GetRowCellValue(0, "PaymentName"));
            });
        }

        /// <summary>12: Enter in the goods cell opens the goods picker; the chosen goods fills number and name.</summary>
        [Fact]
        public void PointsGoodsPickedWithEnter()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions12");
                Press(work, "Add");
                GridView gv = Grid(work);
                DataGridView grid = (DataGridView)gv.GridControl.Controls[0];
                Reveal(grid);
                grid.CurrentCell = grid.Rows[0].Cells["Goods_No"];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "G2";
                using (new Dialogs(f =>
                {
                    Ui.Find<TextBox>(f, "txtFilter").Text = "G2002";
                    Dialogs.Press("确定")(f);
                }))
                {
                    Bills.Key(grid.EditingControl, Keys.Enter);
                }
                Assert.Equal("G2002", gv.GetRowCellValue(0, "Goods_No"));
                Assert.Equal("女式雪纺衬衫", gv.GetRowCellValue(0, "Goods_Name"));
            });
        }

        /// <summary>
        /// 12: the Import button reads the chosen sheet, adds the rows that pass (grade exists, goods
        /// within the user's brand rights) and writes each row's result into column 5 of the same file.
        /// </summary>
        [Fact]
        public void PointsImportFromExcelWritesResults()
        {
            string file = Workbook("RentaNor-points-goods.xlsx", "积分", new object[] { "等级", "积分", "金额", "货号" },
                new object[] { "03", 800, 10, "G1002" },
                new object[] { "09", 100, 0, "G1001" },
                new object[] { "02", "多", 0, "G1001" },
                new object[] { "01", 300, 0, "G2001" });
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.StartAs("clerk", "FormPromotions12");
                Press(work, "Add");
                using (Dialogs dialogs = new Dialogs(OpenFile(file), f =>
                {
                    Ui.Find<ComboBox>(f, "cboSheet").Text = "积分";
                    Dialogs.Press("确定")(f);
                }, Yes))
                {
                    Click(work, "btnImport");
                    Assert.Contains(dialogs.Seen, t => t.Contains("部分导入失败"));
                }
                DataTable rows = (DataTable)work.Field<DevExpress.XtraGrid.GridControl>("dgPromo").DataSource;
                DataRow row = rows.Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { "03", 800m, "G1002", "修身牛仔裤", 10m }, new[] { row["VipGrade"], Convert.ToDecimal(row["IntegralAmount"]), row["Goods_No"], row["Goods_Name"], Convert.ToDecimal(row["Surcharge"]) });
                Assert.Equal(new[] { "", "VIP等级不存在", "积分无效", "货号不存在或者没有该货号的权限" }, new[] { 1, 2, 3, 4 }.Select(r => CellText(file, "积分", r, 4)).ToArray());
            });
        }

        #endregion

        #region Rules the forms rest on

        private static void Key(WorkArea work, Keys key)
        {
            DataGridView grid = (DataGridView)Grid(work).GridControl.Controls[0];
            Reveal(grid);
            Bills.Key(grid, key);
        }

        /// <summary>
        /// Method rows (the same handlers in 8 to 12): Down on the last row adds a row with zero
        /// defaults, a repeated quantity is refused in the cell, Delete removes the row after asking.
        /// </summary>
        [Fact]
        public void MethodRowsAddedCheckedAndDeletedByKeys()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions8");
                Press(work, "Add");
                GridView gv = Grid(work);
                Key(work, Keys.Down);
                Assert.Equal(1, gv.RowCount);
                Assert.Equal(0m, Convert.ToDecimal(gv.GetRowCellValue(0, "ConditionQuantity")));
                Assert.Equal(0m, Convert.ToDecimal(gv.GetRowCellValue(0, "Price")));
                Assert.Equal("", Edit(gv, 0, "ConditionQuantity", "3"));
                Key(work, Keys.Down);
                Assert.Equal(2, gv.RowCount);
                Assert.Equal("数量(条件)不能重复,请检查！", Edit(gv, 1, "ConditionQuantity", "3"));
                Assert.Equal("", Edit(gv, 1, "ConditionQuantity", "5"));
                Assert.Equal(5m, Convert.ToDecimal(gv.GetRowCellValue(1, "ConditionQuantity")));
                using (new Dialogs(Dialogs.Press("否")))
                {
                    Key(work, Keys.Delete);
                }
                Assert.Equal(2, gv.RowCount);
                using (new Dialogs(Yes))
                {
                    Key(work, Keys.Delete);
                }
                Assert.Equal(new object[] { 3m }, Enumerable.Range(0, gv.RowCount).Select(i => (object)Convert.ToDecimal(gv.GetRowCellValue(i, "ConditionQuantity"))).ToArray());
            });
        }

        /// <summary>The save checks refuse (nothing stored) until the header and the type's rows are right.</summary>
        [Fact]
        public void SaveChecksRefuse()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions8");
                Press(work, "Add");
                PromoMainInfo main = Main(work);
                string bill = main.SPromoID;
                Assert.Contains("优先级必须设置", Press(work, "Save"));
                main.Priority = "1";
                main.LapseDate = main.TakeEffectDate.AddDays(-1);
                Assert.Contains("失效日期不能小于生效日期", Press(work, "Save"));
                main.LapseDate = main.TakeEffectDate;
                main.BalanceDiscount = 0;
                Assert.Contains("商场额计算折扣要大于0并且不能大于1", Press(work, "Save"));
                main.BalanceDiscount = 1;
                Assert.Contains("请设置数量条件价格", Press(work, "Save"));
                Row(Grid(work), "ConditionQuantity", 2, "Price", 0);
                Assert.Contains("请设置数量条件价格", Press(work, "Save"));
                Grid(work).SetRowCellValue(0, "Price", 50);
                using (Dialogs dialogs = new Dialogs(Dialogs.Press("否")))
                {
                    work.Press("Save");
                    Assert.Equal(new[] { "询问: 没有选择促销店铺，是否按所有店铺进行促销?" }, dialogs.Seen);
                }
                Assert.Null(Header(bill));
                Assert.True(work.Offers("Save"));

                // Type rules: 9 needs the birthday month or day, 10 no zero quantity or price, 11 a payment,
                // 12 grade, points and goods, 7 goods rows.
                WorkArea birthday = WorkArea.Start("FormPromotions9");
                Press(birthday, "Add");
                Main(birthday).Priority = "1";
                Row(Grid(birthday), "ConditionQuantity", 1, "Discount", 0.8m);
                Assert.Contains("‘生日当月’或‘生日当日’必须设置一个", Press(birthday, "Save"));
                WorkArea bogo = WorkArea.Start("FormPromotions10");
                Press(bogo, "Add");
                Main(bogo).Priority = "1";
                Row(Grid(bogo), "ConditionQuantity", 2, "SPromoQuantity", 1, "Price", 0);
                Assert.Contains("促销方式的数量(条件)和价格不能为零", Press(bogo, "Save"));
                WorkArea payment = WorkArea.Start("FormPromotions11");
                Press(payment, "Add");
                Main(payment).Priority = "1";
                Row(Grid(payment), "Discount", 0.9m);
                Assert.DoesNotContain("保存成功", Press(payment, "Save"));
                WorkArea points = WorkArea.Start("FormPromotions12");
                Press(points, "Add");
                Main(points).Priority = "1";
                Cells(Grid(points), "VipGrade", "03", "IntegralAmount", 100);
                Assert.Contains("VIP卡等级，积分和货号", Press(points, "Save"));
                WorkArea retail = WorkArea.Start("FormPromotions7");
                Press(retail, "Add");
                Main(retail).Priority = "1";
                Assert.Contains("请设置促销方式", Press(retail, "Save"));
                Assert.Empty(Torvoza.Fgs.Agent.Generic.GetTableData("SPromoEx").Rows);
            });
        }

        /// <summary>
        /// Without rights to every store of a bill (clerk, all-store bill), the clerk cannot save, post,
        /// delete, open the method tab or cancel (button hidden without the right), nor copy another's bill.
        /// </summary>
        [Fact]
        public void StoreRightsRefusals()
        {
            Ui.Run(() =>
            {
                WorkArea admin = WorkArea.Start("FormPromotions11");
                string bill = SaveNew(admin, "全部店铺", w => Row(Grid(w), "PaymentID", "01", "Discount", 0.9m));

                WorkArea clerk = WorkArea.StartAs("clerk", "FormPromotions11", bill);
                Assert.Equal(bill, Main(clerk).SPromoID);
                Assert.False(Ui.Find<Control>(clerk.Console, "btnCancel").Visible);
                Assert.Contains("店铺权限不足，不允许审核!", Press(clerk, "Post"));
                Assert.Contains("不能复制非当前用户制作的单!", Press(clerk, "Copy"));
                Assert.Contains("店铺权限不足，不允许删除!", Press(clerk, "Delete"));
                using (Dialogs dialogs = new Dialogs(Yes))
                {
                    Tab(clerk, "tabPromo");
                    Assert.Contains(dialogs.Seen, t => t.Contains("店铺权限不足，不允许查看!"));
                }
                Assert.NotEqual(clerk.Field<DevExpress.XtraTab.XtraTabPage>("tabPromo"), clerk.Field<DevExpress.XtraTab.XtraTabControl>("tabControlDorvitec1").SelectedTabPage);
                DataRow header = Header(bill);
                Assert.False(Convert.ToBoolean(header["Posted"]));
                Assert.Equal(1, Torvoza.Fgs.Agent.Generic.GetTableData("SPromoEx").Rows.Count);

                Press(clerk, "Add");
                Main(clerk).Priority = "1";
                Row(Grid(clerk), "PaymentID", "01", "Discount", 0.9m);
                Assert.Contains("当前用户的店铺权限不足，不允许保存", Press(clerk, "Save"));
                Assert.Equal(1, Torvoza.Fgs.Agent.Generic.GetTableData("SPromoEx").Rows.Count);
            });
        }

        /// <summary>
        /// Overlap is chosen only while modifying (FormGetOverlap) and saved with the bill; Reset drops
        /// unsaved edits; Close closes the console.
        /// </summary>
        [Fact]
        public void OverlapResetAndClose()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions10");
                string first = SaveNew(work, "第一张", w => Row(Grid(w), "ConditionQuantity", 2, "SPromoQuantity", 1, "Price", 1));
                string second = SaveNew(work, "第二张", w => Row(Grid(w), "ConditionQuantity", 2, "SPromoQuantity", 1, "Price", 1));
                Control repeat = work.Field<Control>("btnRepeat");
                Assert.False(repeat.Enabled);
                work.Press("Modify");
                Assert.True(repeat.Enabled);
                using (new Dialogs(f =>
                {
                    GridView promotions = Ui.Find<DevExpress.XtraGrid.GridControl>(f, "dgPromotions").MainView as GridView;
                    Assert.Equal(1, promotions.RowCount);
                    promotions.SetRowCellValue(0, "Select", true);
                    Dialogs.Press("确定")(f);
                }))
                {
                    Click(work, "btnRepeat");
                }
                Main(work).Description = "改了";
                Press(work, "Save");
                Assert.Equal(first, Stored(second, "SPromoExOverlap").Rows[0]["OverlapSPromoID"]);

                work.Press("Modify");
                Main(work).Description = "不要了";
                Press(work, "Reset");
                Assert.Equal("改了", Main(work).Description);
                Assert.Equal("改了", Header(second)["Description"]);
                Assert.True(work.Offers("Modify"));

                // The search lists the bills of the work area's own type only.
                Assert.Equal(2, Search(work));
                Assert.Equal(0, Search(WorkArea.Start("FormPromotions8")));

                work.Press("Close");
                Assert.False(work.Console.Visible);
            });
        }

        #endregion

        #region One bill cycle per work area

        [Fact]
        public void RetailPriceBillCycle()
        {
            Cycle("FormPromotions7", w => GoodsCondition(w, "barItemAdd", "G1001", "G2001"), "SPromoExSpType7",
                (w, t) => Assert.Equal(399m, Convert.ToDecimal(t.Select("Goods_No = 'G2001'")[0]["UnitPrice"])));
        }

        [Fact]
        public void QuantitySpecialPriceBillCycle()
        {
            Cycle("FormPromotions8", w => Row(Grid(w), "ConditionQuantity", 3, "Price", 99), "SPromoExSpType8",
                (w, t) => Assert.Equal(99m, Convert.ToDecimal(t.Rows[0]["Price"])));
        }

        [Fact]
        public void VipBirthdayBillCycle()
        {
            Cycle("FormPromotions9", w =>
            {
                w.Field<DevExpress.XtraEditors.CheckEdit>("chkBirthdayMonth").Checked = true;
                Row(Grid(w), "ConditionQuantity", 1, "Discount", 0.8m);
            }, "SPromoExSpType9",
                (w, t) => Assert.Equal(0.8m, Convert.ToDecimal(t.Rows[0]["Discount"])));
        }

        [Fact]
        public void BuyOneGetOneBillCycle()
        {
            // The sort rule (促销排序规则) is kept with the bill.
            Cycle("FormPromotions10", w =>
            {
                w.Field<DevExpress.XtraEditors.ComboBoxEdit>("cmbPriceSortType").SelectedIndex = 1;
                Row(Grid(w), "ConditionQuantity", 2, "SPromoQuantity", 1, "Price", 1);
            }, "SPromoExSpType10", (w, t) =>
            {
                Assert.Equal(1m, Convert.ToDecimal(t.Rows[0]["SPromoQuantity"]));
                Assert.Equal("吊牌价", w.Field<DevExpress.XtraEditors.ComboBoxEdit>("cmbPriceSortType").Text);
            });
        }

        [Fact]
        public void PaymentDiscountBillCycle()
        {
            Cycle("FormPromotions11", w => Row(Grid(w), "PaymentID", "02", "Discount", 0.95m), "SPromoExSpType11",
                (w, t) => Assert.Equal("银行卡", t.Rows[0]["PaymentName"]));
        }

        [Fact]
        public void PointsRedemptionBillCycle()
        {
            // Add leaves one blank row to fill; the grade is picked from the grades list ("03 : 金卡").
            Cycle("FormPromotions12", w =>
            {
                Assert.Equal("", Edit(Grid(w), 0, "VipGrade", "03 : 金卡"));
                Cells(Grid(w), "IntegralAmount", 500, "Goods_No", "G1001", "Goods_Name", "纯棉圆领T恤");
            }, "SPromoExSpType12",
                (w, t) => Assert.Equal(new object[] { "03", "G1001" }, new[] { t.Rows[0]["VipGrade"], t.Rows[0]["Goods_No"] }));
        }

        #endregion
    }
}
