/*
 * Drives the promotion work areas for types 13 to 17 and 19 as a user would, and checks what
 * reaches the database. Each Fact runs inside Ui.Run, so it gets its own STA thread and a freshly
 * created database. A test starts a work area by form name, fills the header through Main and the
 * type rows through AddRow and Type, then saves with the Bills Press helper, whose returned dialog
 * texts are searched for refusal messages. Stored and Header read back what was saved, keyed by
 * the bill number taken from the header before the save. Cycle runs the display, modify, post,
 * cancel, copy and delete path shared by every type that has rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static RentaNor.Tests.Bills;

namespace RentaNor.Tests
{
    /// <summary>Work areas 13 to 17 and 19: the bill cycle and what each type adds to it.</summary>
    public class WorkAreas13To19Tests
    {
        #region Helpers

        /// <summary>
        /// Types the values into the blank row a new bill starts with (15, 17), else into a row added the way
        /// Down on the last row adds it.
        /// </summary>
        private static void AddRow(WorkArea work, params object[] fieldsAndTexts)
        {
            // Grid gives the work area's type-row view. Both the row count and the cell values
            // below are read from it.
            GridView view = Grid(work);
            int last = view.RowCount - 1;
            // && binds tighter than ||, so a row is added when the grid is empty, or when the last
            // row already holds a value in the first field named. Example: a new type 15 bill
            // starts with one blank row, and its VipGrade is DBNull, so the first call types into
            // row 0. The second call finds VipGrade set there and adds row 1. A call with no
            // fields only adds a row to an empty grid.
            if (last < 0 || fieldsAndTexts.Length > 0 && view.GetRowCellValue(last, (string)fieldsAndTexts[0]) != DBNull.Value)
                view.AddNewRow();
            // Typing always goes into the last row, so it must be focused first. The pump lets the
            // grid handle the focus change before any cell is edited.
            view.FocusedRowHandle = view.RowCount - 1;
            Ui.Pump();
            // The arguments come in pairs: an even index holds a field name and the next one holds
            // its value. Each value is turned into text because the user's path is typing.
            for (int i = 0; i < fieldsAndTexts.Length; i += 2)
                Type(view, view.FocusedRowHandle, (string)fieldsAndTexts[i], Convert.ToString(fieldsAndTexts[i + 1]));
        }

        /// <summary>A user's cell edit: returns the error text the grid shows when the edit is refused.</summary>
        private static string Type(GridView view, int row, string field, string text)
        {
            // Edits go through the first child control of the grid, taken as a DataGridView, so
            // that they pass its cell validation as keyboard entry would.
            DataGridView grid = (DataGridView)view.GridControl.Controls[0];
            grid.CurrentCell = grid.Rows[row].Cells[field];
            // BeginEdit(true) selects the cell's whole content, so the new text replaces the old
            // value instead of being added to it.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            // PostEditor commits the text. The pump then lets the grid's validation run and show
            // its result before the cell is inspected.
            view.PostEditor();
            Ui.Pump();
            // A cell still in edit mode after the post counts as a refused edit, and its ErrorText
            // is the message. An accepted edit has left edit mode and yields "".
            string error = grid.IsCurrentCellInEditMode ? grid.CurrentCell.ErrorText : "";
            // Hiding the editor drops the refused text, so the next Type call starts on a cell
            // that is out of edit mode. SameBandOfAGradeRefused relies on this: after a refused
            // 500, the next entry of 600 is accepted.
            if (grid.IsCurrentCellInEditMode)
                view.HideEditor();
            return error;
        }

        /// <summary>Presses the button of a button edit (a picker), answering the dialog it opens.</summary>
        private static void Pick(Control edit, Action<Form> answer)
        {
            Reveal(edit);
            // The Dialogs is created before the click, so its timer is already running when the
            // picker opens modally. The modal loop keeps handling timer messages, so the answer is
            // given while PerformClick has not yet returned. Leaving the using block rethrows any
            // failure of the answer.
            using (new Dialogs(answer))
            {
                // The first IButtonControl inside the edit is taken as its picker button.
                Ui.All(edit).OfType<IButtonControl>().First().PerformClick();
                Ui.Pump();
            }
        }

        /// <summary>Ticks the rows of a multi-select list whose field holds one of the values, then OK.</summary>
        private static Action<Form> Tick(string field, params string[] values)
        {
            // The returned answer is meant for a Dialogs. It needs a grid named gridSelect with a
            // "Select" column, and it always ends by pressing OK, even when no row matched.
            return form =>
            {
                DataGridView list = Ui.Find<DataGridView>(form, "gridSelect");
                // Cell values are trimmed before they are compared, so a padded cell such as
                // "V0001 " still matches "V0001".
                foreach (DataGridViewRow row in list.Rows)
                    if (values.Contains(Convert.ToString(row.Cells[field].Value).Trim()))
                        row.Cells["Select"].Value = true;
                Dialogs.Press("确定")(form);
            };
        }

        /// <summary>Presses a key in the grid (on its focused cell), answering yes to what it asks.</summary>
        private static void Key(GridView view, Keys key)
        {
            // Key works on the focused row, not on whatever cell is current. It makes the first
            // visible cell of that row current, so a current cell chosen by the caller in another
            // column is replaced.
            DataGridView grid = (DataGridView)view.GridControl.Controls[0];
            int focused = view.FocusedRowHandle;
            Reveal(grid);
            grid.CurrentCell = grid.Rows[focused].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            // Answer supplies the Dialogs that replies to any confirmation the key raises, and
            // disposing it surfaces a failed answer.
            using (Answer())
            {
                Bills.Key(grid, key);
            }
        }

        /// <summary>Adds a store condition through the store picker (SelectCustomer and its store tree).</summary>
        private static void AddStore(WorkArea work, string store)
        {
            // The store condition is a control that the designer placed on the work area, so it is
            // reached by its field name.
            Control condition = work.Field<Control>("promoCustomerCondition1");
            Reveal(condition);
            // The same answer is handed to both the outer and the nested Dialogs. The open set
            // makes sure a given SelectCustomer form is driven only once, and the lambda is
            // declared first so that it can refer to itself.
            HashSet<Form> open = new HashSet<Form>();
            Action<Form> answer = null;
            answer = form =>
            {
                if (form is SelectCustomer)
                {
                    if (!open.Add(form))
                        return;
                    // The nested Dialogs answers the store tree dialog that the cTreCustomer
                    // button opens. Its using block ends, with the tree answered, before btnOk
                    // confirms the picker.
                    using (new Dialogs(answer))
                    {
                        Ui.All(Ui.Find<Control>(form, "cTreCustomer")).OfType<IButtonControl>().First().PerformClick();
                        Ui.Pump();
                    }
                    ((IButtonControl)Ui.Find<Control>(form, "btnOk")).PerformClick();
                    return;
                }
                // Only second-level nodes (children of each top-level group) are visited. Each one
                // is checked exactly when its Name equals the store, so AddStore(clerk, "C001")
                // leaves one node ticked and clears all the others.
                TreeView tree = Ui.All(form).OfType<TreeView>().First();
                foreach (TreeNode node in tree.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()))
                    node.Checked = node.Name == store;
                Dialogs.Press("确定")(form);
            };
            using (new Dialogs(answer))
            {
                // Bar is handed the condition and the item name barItemAdd. The SelectCustomer
                // picker that opens is answered by the Dialogs above.
                Bar(condition, "barItemAdd");
            }
        }

        /// <summary>Saves, answering yes to every prompt; returns the texts shown.</summary>
        private static string Save(WorkArea work)
        {
            // This Press is the two-argument helper from Bills, not WorkArea.Press. Tests pass its
            // returned text to Assert.Contains.
            return Press(work, "Save");
        }

        /// <summary>
        /// Builds the one-column "Vip" table, with one row per card, that CustomerVip.GetIntegral
        /// takes as its card list.
        /// </summary>
        private static DataTable Vips(params string[] cards)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Vip");
            foreach (string card in cards)
                table.Rows.Add(card);
            return table;
        }

        /// <summary>
        /// The bill number is read from the header of a bill that has not been saved yet. Tests
        /// take it before Save, so they can later ask Header whether a refused save stored
        /// anything.
        /// </summary>
        private static string Bill(WorkArea work)
        {
            return Main(work).SPromoID;
        }

        /// <summary>Add, a header with a priority, the given rows, Save.</summary>
        private static string NewBill(WorkArea work, params object[][] rows)
        {
            // The empty fill leaves the options as Add sets them.
            return NewBill(work, w => { }, rows);
        }

        /// <summary>Add, a header with a priority, the options the fill sets, the given rows, Save.</summary>
        private static string NewBill(WorkArea work, Action<WorkArea> fill, params object[][] rows)
        {
            work.Press("Add");
            // The fill runs before the header is completed, so options such as the price type are
            // already set when the rows are typed.
            fill(work);
            PromoMainInfo main = Main(work);
            // A priority is required, because Save refuses a bill without one with "优先级必须设置".
            // Cycle later checks that the description "测试" came back.
            main.Priority = "1";
            main.Description = "测试";
            foreach (object[] row in rows)
                AddRow(work, row);
            // The number is taken before Save, and the texts Save returns are ignored. Callers
            // that expect a refusal call Save themselves.
            string bill = Bill(work);
            Save(work);
            return bill;
        }

        /// <summary>Ticks the check boxes and takes the second price type (吊牌额).</summary>
        private static void Options(WorkArea work, params string[] checkBoxes)
        {
            foreach (string name in checkBoxes)
                work.Field<DevExpress.XtraEditors.CheckEdit>(name).Checked = true;
            // Index 1 is the second price type. OptionsShown expects it back after a reset puts
            // the box at 0.
            work.Field<DevExpress.XtraEditors.ComboBoxEdit>("cboxPrictType").SelectedIndex = 1;
        }

        /// <summary>Clears the screen (Add, Reset), displays the bill by search and checks the options came back.</summary>
        private static void OptionsShown(WorkArea work, string bill, params string[] checkBoxes)
        {
            // Add followed by Reset clears the screen. Asserting index 0 here proves that the
            // later index 1 was loaded from the stored bill and is not a leftover from the screen.
            Press(work, "Add");
            Press(work, "Reset");
            Assert.Equal(0, work.Field<DevExpress.XtraEditors.ComboBoxEdit>("cboxPrictType").SelectedIndex);
            FindAndDisplay(work, bill);
            foreach (string name in checkBoxes)
                Assert.True(work.Field<DevExpress.XtraEditors.CheckEdit>(name).Checked, name);
            Assert.Equal(1, work.Field<DevExpress.XtraEditors.ComboBoxEdit>("cboxPrictType").SelectedIndex);
        }

        /// <summary>
        /// The common cycle after a first save: display by search, modify and save, post, cancel, copy, delete.
        /// </summary>
        private static void Cycle(WorkArea work, string bill, string table, int rows)
        {
            Assert.Equal(rows, Stored(bill, table).Rows.Count);
            // A second work area is started with the form name and the bill as arguments, and it
            // must open showing that bill with the same row count. It is closed before the first
            // work area goes on.
            WorkArea opened = WorkArea.Start(work.Area.GetType().Name, bill);
            Assert.Equal(bill, Bill(opened));
            Assert.Equal(rows, Grid(opened).RowCount);
            opened.Console.Close();
            FindAndDisplay(work, bill);
            Assert.Equal(bill, Bill(work));
            Assert.Equal("测试", Main(work).Description);
            Assert.Equal(rows, Grid(work).RowCount);
            // Modify is offered only while the bill is unposted.
            Assert.True(work.Offers("Modify"));
            Press(work, "Modify");
            Main(work).Remark = "改";
            Save(work);
            Assert.Equal("改", Header(bill)["Remark"]);
            // The modifier is "admin" because WorkArea.Start signs in as that user.
            Assert.Equal("admin", Header(bill)["ModifyOperator"]);
            // Once posted, the bill can no longer be modified or deleted.
            Press(work, "Post");
            Assert.True((bool)Header(bill)["Posted"]);
            Assert.False(work.Offers("Modify"));
            Assert.False(work.Offers("Delete"));
            // After Cancel the bill cannot be cancelled again.
            Press(work, "Cancel");
            Assert.True((bool)Header(bill)["Cancel"]);
            Assert.False(work.Offers("Cancel"));
            string copy = null;
            // The copy's number is found in the prompt texts: the first word in square brackets is
            // taken, so a shown text containing "[ABC123]" gives ABC123. A text without brackets
            // yields "" and is skipped.
            using (Dialogs dialogs = Answer())
            {
                work.Press("Copy");
                copy = dialogs.Seen.Select(s => System.Text.RegularExpressions.Regex.Match(s, @"\[(\w+)\]").Groups[1].Value).FirstOrDefault(s => s.Length > 0);
            }
            Assert.NotNull(copy);
            // The copy becomes the displayed bill, starts unposted, and carries the same number of
            // type rows.
            Assert.Equal(copy, Bill(work));
            Assert.False((bool)Header(copy)["Posted"]);
            Assert.Equal(rows, Stored(copy, table).Rows.Count);
            // Delete removes only the displayed copy, and the posted original stays stored.
            Press(work, "Delete");
            Assert.Null(Header(copy));
            Assert.NotNull(Header(bill));
            DragTabs(work);
        }

        #endregion

        #region One test per work area

        [Fact]
        public void Type13_SpendAmountDiscountByGoods()
        {
            Ui.Run(() =>
            {
                // Four options are ticked here, and OptionsShown later checks that all four come
                // back.
                WorkArea work = WorkArea.Start("FormPromotions13");
                string[] options = { "chkOverlayAll", "chkManualOption", "chkLoopCalculate", "chkSuperposeDiscountTicket" };
                string bill = NewBill(work, w => Options(w, options), new object[] { "ConditionAmount", 100, "Discount", 0.9 }, new object[] { "ConditionAmount", 200, "Discount", 0.8 });
                OptionsShown(work, bill, options);
                DataTable rows = Stored(bill, "SPromoExSpType13");
                // Of the two spend bands, the 200 band must have kept its 0.8 discount.
                Assert.Equal(0.8m, rows.Select("ConditionAmount = 200")[0]["Discount"]);
                Cycle(work, bill, "SPromoExSpType13", 2);
            });
        }

        [Fact]
        public void Type14_VouchersForGoods()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions14");
                // Before Add there is no bill, so none of these buttons is offered.
                Assert.False(work.Offers("Modify") || work.Offers("Post") || work.Offers("Copy"));
                work.Press("Add");
                Control payment = work.Field<Control>("btePaymentID");
                // A new bill starts with payment 03 selected.
                Assert.Equal("03/代用券", payment.Text);
                // The payment picker is filtered to "04" and confirmed, which switches the payment
                // to 04.
                Pick(payment, Dialogs.Do<Form>(f =>
                {
                    Ui.Find<Control>(f, "txtFilter").Text = "04";
                    Dialogs.Press("确定")(f);
                }));
                Assert.Equal("04/储值卡", payment.Text);
                DevExpress.XtraEditors.ComboBoxEdit category = work.Field<DevExpress.XtraEditors.ComboBoxEdit>("cbmTokenCoilType");
                // The category list offers exactly these two entries, in this order.
                Assert.Equal(new object[] { "兑换券", "现金券" }, category.Properties.Items.Cast<object>().ToArray());
                category.Text = "现金券";
                work.Field<Control>("txtAmount").Text = "50";
                work.Field<Control>("txtDiscount").Text = "0.9";
                work.Field<Control>("txtIntegralAmount").Text = "100";
                work.Field<Control>("txtCount").Text = "2";
                // Two cards are ticked while the count is 2, so four tokens are issued: two cards
                // times two tokens each.
                Pick(work.Field<Control>("bmsVip"), Tick("Vip", "V0001", "V0002"));
                work.Field<DevExpress.XtraEditors.CheckEdit>("chkLoopCalculate").Checked = true;
                Main(work).Priority = "1";
                string bill = Bill(work);
                Save(work);

                DataTable issued = Stored(bill, "tokencoilList");
                Assert.Equal(4, issued.Rows.Count);
                // Every token issued to V0002 carries the amount of 50 and the 100 points it
                // costs.
                Assert.Equal(2, issued.Select("Vip = 'V0002' AND Amount = 50 AND Integral = 100 AND Name = '刘洋'").Length);
                // V0002's points stand at 300 after the issue. Deleting the bill brings them back
                // to 500, so the two tokens took 2 × 100 points.
                Assert.Equal(300m, Torvoza.Vip.Agent.CustomerVip.GetIntegral(Vips("V0002"), new DateTime(1900, 1, 1), DateTime.Today.AddDays(1)).Rows[0]["Integral"]);
                FindAndDisplay(work, bill);
                Assert.Equal(4, Grid(work).RowCount);
                // The grid names the token column after the payment name 代用券.
                Assert.Equal("代用券", Grid(work).Columns["TokenCoilID"].Caption);
                WorkArea opened = WorkArea.Start("FormPromotions14", bill);
                Assert.Equal(4, Grid(opened).RowCount);
                Assert.True(opened.Field<DevExpress.XtraEditors.CheckEdit>("chkLoopCalculate").Checked);
                opened.Console.Close();

                // Here the bill is cancelled without being posted, then deleted.
                Press(work, "Cancel");
                Assert.True((bool)Header(bill)["Cancel"]);
                Press(work, "Delete");
                Assert.Null(Header(bill));
                // Deleting the bill also removes the tokens it issued.
                Assert.Equal(0, Stored(bill, "tokencoilList").Rows.Count);
                DragTabs(work);
                Assert.Equal(500m, Torvoza.Vip.Agent.CustomerVip.GetIntegral(Vips("V0002"), new DateTime(1900, 1, 1), DateTime.Today.AddDays(1)).Rows[0]["Integral"]);
            });
        }

        [Fact]
        public void Type14_TooFewPointsRefused()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions14");
                work.Press("Add");
                work.Field<DevExpress.XtraEditors.ComboBoxEdit>("cbmTokenCoilType").Text = "兑换券";
                work.Field<Control>("txtAmount").Text = "50";
                // At 300 points per token and two tokens per card, each card would need 600
                // points. That save is refused, while 250 (500 per card) is accepted.
                work.Field<Control>("txtIntegralAmount").Text = "300";
                work.Field<Control>("txtCount").Text = "2";
                Pick(work.Field<Control>("bmsVip"), Tick("Vip", "V0001", "V0002"));
                Main(work).Priority = "1";
                string bill = Bill(work);
                Assert.Contains("VIP卡积分不足!", Save(work));
                // A refused save stores no header and leaves Save offered, so the user can correct
                // the bill and try again.
                Assert.Null(Header(bill));
                Assert.True(work.Offers("Save"));
                work.Field<Control>("txtIntegralAmount").Text = "250";
                Save(work);
                Assert.Equal(4, Stored(bill, "tokencoilList").Rows.Count);
            });
        }

        [Fact]
        public void Type15_VipDiscountAndPointsBySpendBand()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions15");
                string bill = NewBill(work, w => Options(w, "chkOverlayAll"),
                    new object[] { "VipGrade", "02 : 银卡", "MinAmount", 100, "MaxAmount", 500, "Discount", 0.9, "IntegralAmount", 2 },
                    new object[] { "VipGrade", "02 : 银卡", "MinAmount", 500, "MaxAmount", 1000, "Discount", 0.8, "IntegralAmount", 3 });
                OptionsShown(work, bill, "chkOverlayAll");
                // The grade typed as "02 : 银卡" is stored as its code "02".
                Assert.Equal(0.8m, Stored(bill, "SPromoExSpType15").Select("VipGrade = '02' AND MinAmount = 500 AND MaxAmount = 1000")[0]["Discount"]);
                Cycle(work, bill, "SPromoExSpType15", 2);
            });
        }

        [Fact]
        public void Type15_SameBandOfAGradeRefused()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions15");
                work.Press("Add");
                GridView view = Grid(work);
                // Row 0 is 02/100/500, and row 1 starts as 02/100 with no maximum.
                AddRow(work, "VipGrade", "02 : 银卡", "MinAmount", 100, "MaxAmount", 500);
                AddRow(work, "VipGrade", "02 : 银卡", "MinAmount", 100);
                // The check runs on whichever cell completes the key. It refuses 500 in the
                // maximum cell, accepts 600, allows 500 again once the grade is 03, and refuses
                // setting the grade back to 02.
                Assert.Equal("VIP等级+最小金额+最大金额不能重复,请检查！", Type(view, 1, "MaxAmount", "500"));
                Assert.Equal("", Type(view, 1, "MaxAmount", "600"));
                Assert.Equal("", Type(view, 1, "VipGrade", "03 : 金卡"));
                Assert.Equal("", Type(view, 1, "MaxAmount", "500"));
                Assert.Equal("VIP等级+最小金额+最大金额不能重复,请检查！", Type(view, 1, "VipGrade", "02 : 银卡"));
            });
        }

        [Fact]
        public void Type16_VipPointsMultiplier()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions16");
                work.Press("Add");
                // Ticking the birthday option clears the birth month option, so the two are never
                // both set.
                work.Field<DevExpress.XtraEditors.CheckEdit>("chkBirthMonth").Checked = true;
                work.Field<DevExpress.XtraEditors.CheckEdit>("chkBirthday").Checked = true;
                Assert.False(work.Field<DevExpress.XtraEditors.CheckEdit>("chkBirthMonth").Checked);
                work.Field<DevExpress.XtraEditors.SpinEdit>("spinBillCount").Value = 3;
                Main(work).Priority = "1";
                Main(work).Description = "测试";
                AddRow(work, "VipGrade", "03 : 金卡", "Multiple", 2);
                AddRow(work, "VipGrade", "02 : 银卡", "Multiple", 1.5);
                GridView view = Grid(work);
                // Row 1 may not take the grade that row 0 already has.
                Assert.Equal("VIP等级不能重复,请检查！", Type(view, 1, "VipGrade", "03 : 金卡"));
                // Down on the last row adds a third row whose Multiple starts at 0. Delete then
                // removes it, so two rows are saved.
                Key(view, Keys.Down);
                Assert.Equal(3, view.RowCount);
                Assert.Equal(0m, view.GetRowCellValue(2, "Multiple"));
                Key(view, Keys.Delete);
                Assert.Equal(2, view.RowCount);
                string bill = Bill(work);
                Save(work);
                Assert.Equal(1.5m, Stored(bill, "SPromoExSpType16").Select("VipGrade = '02'")[0]["Multiple"]);
                Press(work, "Add");
                Press(work, "Reset");
                FindAndDisplay(work, bill);
                Assert.True(work.Field<DevExpress.XtraEditors.CheckEdit>("chkBirthday").Checked);
                Assert.Equal(3m, work.Field<DevExpress.XtraEditors.SpinEdit>("spinBillCount").Value);
                Cycle(work, bill, "SPromoExSpType16", 2);
            });
        }

        [Fact]
        public void Type17_OpenVipCardAfterSpending()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions17");
                // Options(w) with no check boxes only sets the price type.
                string bill = NewBill(work, w => Options(w),
                    new object[] { "VipGrade", "02 : 银卡", "ConditionAmount", 500, "Surcharge", 10, "EffectState", "即时生效", "WhetherTheDiscount", "本单不取VIP折扣" },
                    new object[] { "VipGrade", "03 : 金卡", "ConditionAmount", 1000 });
                DataTable rows = Stored(bill, "SPromoExSpType17");
                DataRow first = rows.Select("ConditionAmount = 500")[0];
                // The texts picked in the grid are stored as codes: 即时生效 becomes EffectState 2,
                // and 本单不取VIP折扣 becomes WhetherTheDiscount 2.
                Assert.Equal(new object[] { "02", 10m, true, true, 2, 2 }, new[] { first["VipGrade"], first["Surcharge"], first["IsIntegral"], first["IsTakeEffect"], first["EffectState"], first["WhetherTheDiscount"] });
                // The second row, whose EffectState was never chosen, is stored with 1.
                Assert.Equal(1, rows.Select("ConditionAmount = 1000")[0]["EffectState"]);
                OptionsShown(work, bill);
                Cycle(work, bill, "SPromoExSpType17", 2);
            });
        }

        [Fact]
        public void Type17_DiscountRuleFollowsEffectState()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions17");
                work.Press("Add");
                GridView view = Grid(work);
                // offered reads the captions that the discount rule's lookup currently lists. That
                // list is shared by all rows, not held per row.
                Func<string[]> offered = () => ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit)view.Columns["WhetherTheDiscount"].ColumnEdit)
                    .DataSource.Rows.Cast<DataRow>().Select(r => (string)r["TypeName"]).ToArray();
                AddRow(work, "VipGrade", "02 : 银卡", "ConditionAmount", 500, "EffectState", "即时生效");
                // An immediate effect lists three discount rules and starts at rule 1.
                Assert.Equal(1, view.GetRowCellValue(0, "WhetherTheDiscount"));
                Assert.Equal(new[] { "本单重新取VIP折扣", "本单不取VIP折扣", "本单取折上折" }, offered());
                // Switching to 开卡后返回界面 limits the rules to 无 and sets the row's rule to 4.
                Type(view, 0, "EffectState", "开卡后返回界面");
                Assert.Equal(4, view.GetRowCellValue(0, "WhetherTheDiscount"));
                Assert.Equal(new[] { "无" }, offered());
                AddRow(work, "VipGrade", "03 : 金卡");
                Assert.Equal("买满金额不能重复,请检查！", Type(view, 1, "ConditionAmount", "500"));
                // The list follows the row being edited: row 1 brings back three rules, and moving
                // to row 0 shows 无 again.
                Type(view, 1, "EffectState", "即时生效");
                Assert.Equal(3, offered().Length);
                DataGridView grid = (DataGridView)view.GridControl.Controls[0];
                grid.CurrentCell = grid.Rows[0].Cells["VipGrade"];
                Ui.Pump();
                Assert.Equal(new[] { "无" }, offered());
            });
        }

        [Fact]
        public void Type19_MemberSpecialPolicy()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions19");
                work.Press("Add");
                // The birth range, purchase counts and second group type are all checked after the
                // bill is displayed again.
                work.Field<RadioButton>("rbBirthRangeDay").Checked = true;
                work.Field<Control>("txtBirthRangeDay").Text = "3";
                work.Field<Control>("txtBuyTimes").Text = "2";
                work.Field<Control>("txtBuyCount").Text = "5";
                work.Field<RadioButton>("rdoGroupType2").Checked = true;
                Main(work).Priority = "1";
                Main(work).Description = "测试";
                AddRow(work, "VipGrade", "01 : 普通卡", "DiscountUpLimit", 0.9, "DiscountDownLimit", 0.5, "Discount", 0.95, "DiscountAmount", 100, "Integral", 1);
                string bill = Bill(work);
                Save(work);
                Assert.Equal(0.5m, Stored(bill, "SPromoExSpType19").Rows[0]["DiscountDownLimit"]);
                Press(work, "Add");
                Press(work, "Reset");
                FindAndDisplay(work, bill);
                Assert.True(work.Field<RadioButton>("rbBirthRangeDay").Checked);
                Assert.Equal(new[] { "3", "2", "5" }, new[] { "txtBirthRangeDay", "txtBuyTimes", "txtBuyCount" }.Select(n => work.Field<Control>(n).Text).ToArray());
                Assert.True(work.Field<RadioButton>("rdoGroupType2").Checked);
                // With the second group type, the limit columns use the 吊牌 captions.
                Assert.Equal("吊牌折扣上限", Grid(work).Columns["DiscountUpLimit"].Caption);
                Cycle(work, bill, "SPromoExSpType19", 1);
            });
        }

        [Fact]
        public void Type19_LimitCaptionsFollowPriceAndRangeNeedsDays()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions19");
                work.Press("Add");
                GridView view = Grid(work);
                // A new bill starts with the 实卖 captions, and each group type button switches both
                // limit captions.
                Assert.Equal("实卖折扣上限|实卖折扣下限", view.Columns["DiscountUpLimit"].Caption + "|" + view.Columns["DiscountDownLimit"].Caption);
                work.Field<RadioButton>("rdoGroupType2").Checked = true;
                Assert.Equal("吊牌折扣上限|吊牌折扣下限", view.Columns["DiscountUpLimit"].Caption + "|" + view.Columns["DiscountDownLimit"].Caption);
                work.Field<RadioButton>("rdoGroupType1").Checked = true;
                Assert.Equal("实卖折扣上限", view.Columns["DiscountUpLimit"].Caption);
                work.Field<RadioButton>("rbBirthRangeDay").Checked = true;
                // Choosing the birth range enables its days box. That box stays empty here, which
                // makes the save refuse with a request for days.
                Assert.True(work.Field<Control>("txtBirthRangeDay").Enabled);
                Main(work).Priority = "1";
                AddRow(work, "VipGrade", "01 : 普通卡", "DiscountUpLimit", 0.9, "DiscountDownLimit", 0.5, "Discount", 0.95, "DiscountAmount", 100, "Integral", 1);
                string bill = Bill(work);
                Assert.Contains("请输入生日前后天数", Save(work));
                Assert.Null(Header(bill));
            });
        }

        #endregion

        #region Rules the work areas rest on

        [Fact]
        public void ClerkWithoutStoreRightIsRefused()
        {
            Ui.Run(() =>
            {
                // Admin saves one type 13 bill. The clerk then opens it directly by its number.
                string bill = NewBill(WorkArea.Start("FormPromotions13"), new object[] { "ConditionAmount", 100, "Discount", 0.9 });
                WorkArea clerk = WorkArea.StartAs("clerk", "FormPromotions13", bill);
                Assert.Equal(bill, Bill(clerk));
                Assert.False(clerk.Offers("Cancel"));
                DevExpress.XtraTab.XtraTabControl tabs = clerk.Field<DevExpress.XtraTab.XtraTabControl>("tabControlDorvitec1");
                // Opening the promotion tab is refused for the clerk, and the tab control stays on
                // its first page.
                using (Dialogs dialogs = Answer())
                {
                    Tab(clerk, "tabPromo");
                    Assert.Contains("店铺权限不足，不允许查看!", string.Join("|", dialogs.Seen));
                }
                Assert.Equal(0, tabs.SelectedTabPageIndex);
                // Post, Delete and Copy are each refused for the admin's bill. Afterwards the bill
                // is still unposted and remains the only stored header.
                Assert.Contains("店铺权限不足，不允许审核!", Press(clerk, "Post"));
                Assert.Contains("店铺权限不足，不允许删除!", Press(clerk, "Delete"));
                Assert.Contains("不能复制非当前用户制作的单!", Press(clerk, "Copy"));
                Assert.False((bool)Header(bill)["Posted"]);
                Assert.Equal(1, Torvoza.Fgs.Agent.Generic.GetTableData("SPromoEx").Rows.Count);

                clerk.Press("Add");
                Main(clerk).Priority = "1";
                AddRow(clerk, "ConditionAmount", 100, "Discount", 0.9);
                string refused = Bill(clerk);
                // The clerk's own bill is refused while it names no store, and Save stays offered.
                Assert.Contains("当前用户的店铺权限不足，不允许保存", Save(clerk));
                Assert.Null(Header(refused));
                Assert.True(clerk.Offers("Save"));

                // Limited to a store of the clerk's, the same bill is saved, posted and copied.
                AddStore(clerk, "C001");
                Save(clerk);
                Assert.Equal("C001", Stored(refused, "SPromoExCustomer").Rows[0]["Value"]);
                Press(clerk, "Post");
                Assert.True((bool)Header(refused)["Posted"]);
                Press(clerk, "Copy");
                // Three headers now exist: the admin's bill, the clerk's bill and its copy.
                Assert.Equal(3, Torvoza.Fgs.Agent.Generic.GetTableData("SPromoEx").Rows.Count);
            });
        }

        [Fact]
        public void SaveChecksRefuseAndKeepEditing()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions13");
                work.Press("Add");
                string bill = Bill(work);
                PromoMainInfo main = Main(work);
                // The save checks are passed one at a time, and each refusal leaves the bill
                // editable.
                Assert.Contains("优先级必须设置", Save(work));
                main.Priority = "1";
                // The balance discount must lie above 0 and at most 1, so 0 is refused and 1 is
                // accepted.
                main.BalanceDiscount = 0;
                Assert.Contains("商场额计算折扣要大于0并且不能大于1", Save(work));
                main.BalanceDiscount = 1;
                // A lapse date one day before the effect date is refused, and the same date is
                // accepted.
                main.LapseDate = main.TakeEffectDate.AddDays(-1);
                Assert.Contains("失效日期不能小于生效日期", Save(work));
                main.LapseDate = main.TakeEffectDate;
                Assert.Contains("请设置数量条件价格", Save(work));
                // A row with an amount but no discount still counts as missing its condition.
                AddRow(work, "ConditionAmount", 100);
                Assert.Contains("请设置数量条件价格", Save(work));
                GridView view = Grid(work);
                Type(view, 0, "Discount", "0.9");
                // AddRow adds row 1 because row 0 already has a Discount.
                AddRow(work, "Discount", 0.8);
                Assert.Equal("金额(条件)不能重复,请检查！", Type(view, 1, "ConditionAmount", "100"));
                Assert.Equal("", Type(view, 1, "ConditionAmount", "200"));
                // Date type 2 needs a year, and type 1 does not.
                main.SpDateType = 2;
                Assert.Contains("请选择促销年份", Save(work));
                main.SpDateType = 1;
                // Answering No to the all-stores prompt cancels the save. The screen returns to
                // the first tab, nothing is stored, and Save stays offered.
                using (Dialogs dialogs = Answer(Dialogs.Press("否")))
                {
                    work.Press("Save");
                    Assert.Contains("没有选择促销店铺，是否按所有店铺进行促销?", string.Join("|", dialogs.Seen));
                }
                Assert.Equal(0, work.Field<DevExpress.XtraTab.XtraTabControl>("tabControlDorvitec1").SelectedTabPageIndex);
                Assert.Null(Header(bill));
                Assert.True(work.Offers("Save"));
                // Saving again with every prompt answered yes shows each of the "all" prompts in
                // turn and then the success message. After that, Save is no longer offered.
                string seen = Save(work);
                foreach (string prompt in new[] { "所有店铺", "所有货品进行促销", "所有货品内容促销", "所有VIP促销", "保存成功" })
                    Assert.Contains(prompt, seen);
                Assert.NotNull(Header(bill));
                Assert.False(work.Offers("Save"));
            });
        }

        [Fact]
        public void IncompleteTypeRowsRefused()
        {
            Ui.Run(() =>
            {
                // Each case pairs a form name with a text that its refusal must contain.
                string[][] cases =
                {
                    new[] { "FormPromotions14", "请选择VIP卡!" },
                    new[] { "FormPromotions15", "VIP等级，积分倍数" },
                    new[] { "FormPromotions16", "VIP等级，积分倍数" },
                    new[] { "FormPromotions17", "VIP等级，买满金额" },
                    new[] { "FormPromotions19", "促销方式设置不完整" },
                };
                foreach (string[] c in cases)
                {
                    WorkArea work = WorkArea.Start(c[0]);
                    work.Press("Add");
                    Main(work).Priority = "1";
                    // Type 14 has no row grid to fill. AddRow(work) gives the other types a blank
                    // row only when their grid is empty, and types nothing into it.
                    if (c[0] != "FormPromotions14")
                        AddRow(work);
                    string bill = Bill(work);
                    Assert.Contains(c[1], Save(work));
                    Assert.Null(Header(bill));
                    // Each console is closed before the next form starts.
                    work.Console.Close();
                }
            });
        }

        [Fact]
        public void SearchListsOnlyTheFormsType()
        {
            Ui.Run(() =>
            {
                // A type 13 bill is stored first, so the type 16 search has another type's bill to
                // leave out.
                NewBill(WorkArea.Start("FormPromotions13"), new object[] { "ConditionAmount", 100, "Discount", 0.9 });
                WorkArea work = WorkArea.Start("FormPromotions16");
                string bill = NewBill(work, new object[] { "VipGrade", "03 : 金卡", "Multiple", 2 });
                // Find opens a dialog, which is confirmed with 确定. The list is then read from the
                // lookup tools' data source.
                using (Answer(Dialogs.Press("确定")))
                    work.Press("Find");
                DataTable listed = work.Field<Dorvitec.Windows.LookupGridTools>("_FindTools").DataSource;
                Assert.Equal(new object[] { bill }, listed.Rows.Cast<DataRow>().Select(r => r["Bill"]).ToArray());
                Assert.Equal("16 - VIP积分倍数", listed.Rows[0]["SPromoTypeName"]);
            });
        }

        [Fact]
        public void RowsDeleteResetOverlapAndClose()
        {
            Ui.Run(() =>
            {
                WorkArea work = WorkArea.Start("FormPromotions15");
                // other is a type 15 bill that exists only to be picked as an overlapping
                // promotion.
                string other = NewBill(work, new object[] { "VipGrade", "01 : 普通卡", "MinAmount", 1, "MaxAmount", 99, "Discount", 1, "IntegralAmount", 1 });
                string bill = NewBill(work,
                    new object[] { "VipGrade", "02 : 银卡", "MinAmount", 100, "MaxAmount", 500, "Discount", 0.9, "IntegralAmount", 2 },
                    new object[] { "VipGrade", "03 : 金卡", "MinAmount", 100, "MaxAmount", 500, "Discount", 0.8, "IntegralAmount", 3 });
                Control repeat = work.Field<Control>("btnRepeat");
                GridView view = Grid(work);
                DataGridView grid = (DataGridView)view.GridControl.Controls[0];
                // Modify enables the overlap button.
                Press(work, "Modify");
                Assert.True(repeat.Enabled);
                // Row 0 is made current, so it is the focused row that Key deletes.
                grid.CurrentCell = grid.Rows[0].Cells["Discount"];
                Key(view, Keys.Delete);
                Assert.Equal(1, view.RowCount);
                Main(work).Remark = "未保存";
                // Reset drops the unsaved row deletion and the remark. The stored two rows come
                // back, and Save is no longer offered.
                Press(work, "Reset");
                Assert.Equal(2, view.RowCount);
                Assert.Equal("", Main(work).Remark);
                Assert.False(work.Offers("Save"));

                Press(work, "Modify");
                Reveal(repeat);
                // The overlap picker ticks the row for other and confirms it. Exactly one such row
                // must be listed.
                using (new Dialogs(Dialogs.Do<FormGetOverlap>(f =>
                {
                    DataGridView list = (DataGridView)Ui.Find<DevExpress.XtraGrid.GridControl>(f, "dgPromotions").Controls[0];
                    list.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["OverlapSPromoID"].Value) == other).Cells["Select"].Value = true;
                    Dialogs.Press("确定")(f);
                })))
                {
                    ((IButtonControl)repeat).PerformClick();
                    Ui.Pump();
                }
                // The picked overlap shows as one row before saving and is still there after the
                // save.
                Assert.Equal(1, work.Field<GridView>("gvRepeat").RowCount);
                Save(work);
                Assert.Equal(other, Stored(bill, "SPromoExOverlap").Rows[0]["OverlapSPromoID"]);
                Assert.Equal(1, work.Field<GridView>("gvRepeat").RowCount);

                // On a new bill the overlap button is disabled.
                work.Press("Add");
                Assert.False(repeat.Enabled);
                string abandoned = Bill(work);
                Press(work, "Reset");
                // Resetting an unsaved new bill stores nothing, so only the two saved bills
                // remain.
                Assert.Null(Header(abandoned));
                Assert.Equal(2, Torvoza.Fgs.Agent.Generic.GetTableData("SPromoEx").Rows.Count);
                // Close hides the console.
                work.Press("Close");
                Assert.False(work.Console.Visible);
            });
        }

        #endregion
    }
}
