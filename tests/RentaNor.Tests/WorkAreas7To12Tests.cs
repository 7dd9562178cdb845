using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using SPromoEx = Torvoza.Fgs.Agent.SPromoEx;

namespace RentaNor.Tests
{
    /// <summary>Work areas 7 to 12: the bill cycle of each type and the jobs only some of them offer.</summary>
    public class WorkAreas7To12Tests
    {
        #region Helpers

        /// <summary>Presses 是 where the dialog asks, else 确定.</summary>
        private static void Yes(Form form)
        {
            Dialogs.Press(Ui.All(form).Any(c => c is IButtonControl && c.Text == "是" && c.Visible) ? "是" : "确定")(form);
        }

        private static PromoMainInfo Main(WorkArea work)
        {
            return work.Field<PromoMainInfo>("promoMainInfo1");
        }

        private static DataRow Header(string bill)
        {
            DataTable header = SPromoEx.SelectByID(bill).Tables["SPromoEx"];
            return header.Rows.Count == 0 ? null : header.Rows[0];
        }

        /// <summary>Press a button answering every dialog with 是/确定; returns the texts shown.</summary>
        private static string PressYes(WorkArea work, string button)
        {
            using (Dialogs dialogs = new Dialogs(Yes))
            {
                work.Press(button);
                return string.Join("|", dialogs.Seen);
            }
        }

        /// <summary>Add, header, the type's rows (filled by rows), Save accepting every prompt.</summary>
        private static string SaveNew(WorkArea work, string description, Action<WorkArea> rows)
        {
            PressYes(work, "Add");
            Main(work).Description = description;
            Main(work).Priority = "1";
            rows(work);
            Assert.Contains("保存成功", PressYes(work, "Save"));
            return Main(work).SPromoID;
        }

        private static GridView Grid(WorkArea work)
        {
            return work.Field<GridView>("gvPromo");
        }

        /// <summary>A new row as Down on the last row adds it, with values set as the form sets cells.</summary>
        private static void Row(GridView gv, params object[] fieldsAndValues)
        {
            gv.AddNewRow();
            Cells(gv, fieldsAndValues);
        }

        private static void Cells(GridView gv, params object[] fieldsAndValues)
        {
            for (int i = 0; i < fieldsAndValues.Length; i += 2)
                gv.SetRowCellValue(gv.FocusedRowHandle, (string)fieldsAndValues[i], fieldsAndValues[i + 1]);
        }

        /// <summary>Searches the bill with the lookup bar's 查找 (FindPromo) and picks it in the list (Display).</summary>
        private static void FindAndDisplay(WorkArea work, string bill)
        {
            using (new Dialogs(Dialogs.Do<FindPromo>(f =>
            {
                Ui.Find<Control>(f, "txtID").Text = bill;
                Dialogs.Press("确定")(f);
            })))
            {
                work.Press("Find");
            }
            DataGridView list = Ui.Find<DataGridView>(Ui.Find<Dorvitec.Windows.LookupGridTools>(work.Console));
            Assert.Equal(1, list.Rows.Count);
            list.CurrentCell = list.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            list.Rows[0].Selected = true;
            Ui.Pump();
            Assert.Equal(bill, Main(work).SPromoID);
        }

        /// <summary>
        /// The cycle every type offers: save, find and display as saved, modify, post, cancel, copy
        /// (own bill) and delete, each as the tool bar allows it.
        /// </summary>
        private static void Cycle(string form, Action<WorkArea> rows, string table, Action<DataTable> shown)
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start(form);
                string bill = SaveNew(work, "促销" + form, rows);
                Assert.Equal("促销" + form, Header(bill)["Description"]);

                WorkArea other = WorkArea.Start(form);
                FindAndDisplay(other, bill);
                Assert.Equal("促销" + form, Main(other).Description);
                DataTable grid = (DataTable)other.Field<DevExpress.XtraGrid.GridControl>("dgPromo").DataSource;
                Assert.Equal(SPromoEx.SelectByID(bill).Tables[table].Rows.Count, grid.Rows.Count);
                shown(grid);

                other.Press("Modify");
                Main(other).Description = "改过";
                PressYes(other, "Save");
                Assert.Equal("改过", Header(bill)["Description"]);
                Assert.Equal("admin", Header(bill)["ModifyOperator"]);

                PressYes(other, "Post");
                Assert.Equal(true, Convert.ToBoolean(Header(bill)["Posted"]));
                Assert.False(other.Offers("Modify") || other.Offers("Delete") || other.Offers("Post"));

                PressYes(other, "Cancel");
                Assert.Equal(true, Convert.ToBoolean(Header(bill)["Cancel"]));
                Assert.False(other.Offers("Cancel"));

                PressYes(other, "Copy");
                string copy = Main(other).SPromoID;
                Assert.NotEqual(bill, copy);
                Assert.False(Convert.ToBoolean(Header(copy)["Posted"]));
                Assert.Equal(SPromoEx.SelectByID(bill).Tables[table].Rows.Count, SPromoEx.SelectByID(copy).Tables[table].Rows.Count);

                PressYes(other, "Delete");
                Assert.Null(Header(copy));
                Assert.NotNull(Header(bill));
            });
        }

        #endregion

        #region One bill cycle per work area

        [Fact]
        public void QuantitySpecialPriceBillCycle()
        {
            Cycle("FormPromotions8", w => Row(Grid(w), "ConditionQuantity", 3, "Price", 99), "SPromoExSpType8",
                t => Assert.Equal(99m, Convert.ToDecimal(t.Rows[0]["Price"])));
        }

        [Fact]
        public void VipBirthdayBillCycle()
        {
            Cycle("FormPromotions9", w =>
            {
                w.Field<DevExpress.XtraEditors.CheckEdit>("chkBirthdayMonth").Checked = true;
                Row(Grid(w), "ConditionQuantity", 1, "Discount", 0.8m);
            }, "SPromoExSpType9",
                t => Assert.Equal(0.8m, Convert.ToDecimal(t.Rows[0]["Discount"])));
        }

        [Fact]
        public void BuyOneGetOneBillCycle()
        {
            Cycle("FormPromotions10", w => Row(Grid(w), "ConditionQuantity", 2, "SPromoQuantity", 1, "Price", 1), "SPromoExSpType10",
                t => Assert.Equal(1m, Convert.ToDecimal(t.Rows[0]["SPromoQuantity"])));
        }

        [Fact]
        public void PaymentDiscountBillCycle()
        {
            Cycle("FormPromotions11", w => Row(Grid(w), "PaymentID", "02", "Discount", 0.95m), "SPromoExSpType11",
                t => Assert.Equal("银行卡", t.Rows[0]["PaymentName"]));
        }

        [Fact]
        public void PointsRedemptionBillCycle()
        {
            // Add leaves one blank row to fill.
            Cycle("FormPromotions12", w => Cells(Grid(w), "VipGrade", "03", "IntegralAmount", 500, "Goods_No", "G1001", "Goods_Name", "纯棉圆领T恤"), "SPromoExSpType12",
                t => Assert.Equal("G1001", t.Rows[0]["Goods_No"]));
        }

        #endregion
    }
}
