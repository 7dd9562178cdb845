using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using SPromoEx = Torvoza.Fgs.Agent.SPromoEx;

namespace RentaNor.Tests
{
    /// <summary>What the work-area and dialog tests share: a bill's header and rows, its grid, and the usual answers.</summary>
    internal static class Bills
    {
        /// <summary>Presses 是 where the dialog asks, else 确定.</summary>
        public static void Yes(Form form)
        {
            Dialogs.Press(Ui.All(form).Any(c => c is IButtonControl && c.Text == "是" && c.Visible) ? "是" : "确定")(form);
        }

        /// <summary>Answers the dialogs with the given answers (default 是/确定).</summary>
        public static Dialogs Answer(params Action<Form>[] answers)
        {
            return new Dialogs(answers.Length == 0 ? new Action<Form>[] { Yes } : answers);
        }

        /// <summary>Presses a button answering every dialog with the given answers (default 是/确定); returns the texts shown.</summary>
        public static string Press(WorkArea work, string button, params Action<Form>[] answers)
        {
            using (Dialogs dialogs = Answer(answers))
            {
                work.Press(button);
                return string.Join("|", dialogs.Seen);
            }
        }

        public static PromoMainInfo Main(WorkArea work)
        {
            return work.Field<PromoMainInfo>("promoMainInfo1");
        }

        public static GridView Grid(WorkArea work)
        {
            return work.Field<GridView>("gvPromo");
        }

        public static DataRow Header(string bill)
        {
            DataTable header = SPromoEx.SelectByID(bill).Tables["SPromoEx"];
            return header.Rows.Count == 0 ? null : header.Rows[0];
        }

        public static DataTable Stored(string bill, string table)
        {
            return SPromoEx.SelectByID(bill).Tables[table];
        }

        /// <summary>A new row as Down on the last row adds it, with values set as the form sets cells.</summary>
        public static void Row(GridView gv, params object[] fieldsAndValues)
        {
            gv.AddNewRow();
            Cells(gv, fieldsAndValues);
        }

        /// <summary>Values set on the focused row as the form sets cells.</summary>
        public static void Cells(GridView gv, params object[] fieldsAndValues)
        {
            for (int i = 0; i < fieldsAndValues.Length; i += 2)
                gv.SetRowCellValue(gv.FocusedRowHandle, (string)fieldsAndValues[i], fieldsAndValues[i + 1]);
        }

        /// <summary>A key pressed on a control (the grid, or its editor while editing).</summary>
        public static void Key(Control control, Keys key)
        {
            Message message = Message.Create(control.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
            control.PreProcessMessage(ref message);
            Ui.Pump();
        }

        /// <summary>Clicks an item of a bar (新增, 修改, 删除 ...) inside a control.</summary>
        public static void Bar(Control owner, string itemName)
        {
            Ui.All(owner).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Name == itemName).PerformClick();
            Ui.Pump();
        }

        /// <summary>Opens the tab pages holding the control, as a user clicks their tabs.</summary>
        public static void Reveal(Control control)
        {
            for (Control c = control; c != null; c = c.Parent)
            {
                DevExpress.XtraTab.XtraTabPage page = c as DevExpress.XtraTab.XtraTabPage;
                if (page != null)
                    ((DevExpress.XtraTab.XtraTabControl)page.Parent).SelectedTabPage = page;
            }
            Ui.Pump();
        }

        /// <summary>Selects a tab page of the work area's tabs (tabControlDorvitec1), as a user clicks its tab.</summary>
        public static void Tab(WorkArea work, string page)
        {
            work.Field<DevExpress.XtraTab.XtraTabControl>("tabControlDorvitec1").SelectedTabPage = work.Field<DevExpress.XtraTab.XtraTabPage>(page);
            Ui.Pump();
        }

        /// <summary>Ticks the list rows (or tree stores) showing one of the values, then presses 确定.</summary>
        public static Action<Form> Tick(params string[] values)
        {
            return form =>
            {
                TreeView tree = Ui.All(form).OfType<TreeView>().FirstOrDefault();
                if (tree != null)
                {
                    foreach (TreeNode node in tree.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()))
                        if (values.Contains(node.Name))
                            node.Checked = true;
                }
                else
                {
                    DataGridView grid = Ui.Find<DataGridView>(form, "gridSelect");
                    foreach (DataGridViewRow row in grid.Rows)
                        if (row.Cells.Cast<DataGridViewCell>().Any(c => values.Contains(Convert.ToString(c.Value))))
                            row.Cells["Select"].Value = true;
                }
                Dialogs.Press("确定")(form);
            };
        }

        /// <summary>Presses the button of a button edit (its picker opens).</summary>
        public static void Pick(Control form, string editName)
        {
            Ui.All(Ui.Find<Control>(form, editName)).OfType<Button>().First().PerformClick();
        }

        /// <summary>
        /// Answers the goods-condition picker (SelectGoods): its goods button's list answered by tick (a
        /// Dialogs of its own: the outer one is busy meanwhile), then 确定.
        /// </summary>
        public static Action<Form> PickGoods(Action<Form> tick)
        {
            return selectGoods =>
            {
                using (new Dialogs(tick))
                {
                    Pick(selectGoods, "bmsGoods");
                }
                Dialogs.Press("确定(&O)")(selectGoods);
            };
        }

        /// <summary>Answers Mono's file dialog as a user: the file name typed, then Open (its accept button).</summary>
        public static Action<Form> OpenFile(string path)
        {
            return form =>
            {
                ComboBox name = Ui.All(form).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                name.Text = path;
                ((Button)form.AcceptButton).PerformClick();
            };
        }

        /// <summary>Searches the bill with the lookup bar's 查找 (FindPromo) and picks it in the list (Display).</summary>
        public static void FindAndDisplay(WorkArea work, string bill)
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
        /// The header as the console opens it: every field inside the header and the work area, under no
        /// other control, and 促销单号's caption drawn on its right. Limits by date: this year, months, days
        /// and weekdays 6 and 7 chosen with their pickers, and a time slot typed into 时段.
        /// </summary>
        public static void DateLimits(WorkArea work)
        {
            PromoMainInfo main = Main(work);
            Control area = work.Area;
            foreach (Control field in main.Controls)
            {
                System.Drawing.Rectangle shown = area.RectangleToClient(main.RectangleToScreen(field.Bounds));
                Assert.True(main.ClientRectangle.Contains(field.Bounds) && area.ClientRectangle.Contains(shown), field.Name);
                Assert.DoesNotContain(area.Controls.Cast<Control>(), c => c.Visible && area.Controls.GetChildIndex(c) < area.Controls.GetChildIndex(main) && c.Bounds.IntersectsWith(shown));
            }
            // A caption whose line is taller than its label draws all the same, 促销单号 on the right beside its box.
            Control caption = Ui.Find<Control>(main, "lblSPromoID");
            using (System.Drawing.Bitmap shot = new System.Drawing.Bitmap(caption.Width, caption.Height))
            {
                caption.DrawToBitmap(shot, new System.Drawing.Rectangle(System.Drawing.Point.Empty, caption.Size));
                int[] ink = Enumerable.Range(0, shot.Width).Where(x => Enumerable.Range(0, shot.Height).Any(y => shot.GetPixel(x, y) != shot.GetPixel(0, 0))).ToArray();
                Assert.NotEmpty(ink);
                Assert.True(ink.First() > shot.Width - 1 - ink.Last(), "促销单号 is drawn on the left");
            }
            main.SpDateType = 2;
            foreach (string box in new[] { "bteYear", "bteMonth", "bteDay", "bteWeek" })
            {
                using (new Dialogs(Tick(DateTime.Today.Year.ToString(), "6", "7")))
                {
                    Pick(main, box);
                }
            }
            Ui.Find<Control>(main, "txtTime").Text = "09:00-12:00";
        }

        /// <summary>
        /// Dragging the tab area's top edge: pressed 10 px below it, the pointer goes up 6 px, then 2 px
        /// more (8 px below the moved edge), then back down; the edge follows the pointer each step.
        /// </summary>
        public static void DragTabs(WorkArea work)
        {
            Control tabs = Ui.All(work.Area).OfType<DevExpress.XtraTab.XtraTabControl>().First(c => c.Name.StartsWith("tabControl"));
            int top = tabs.Top;
            int height = tabs.Height;
            Action<string, int> mouse = (name, y) => typeof(Control).GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(tabs, new object[] { new MouseEventArgs(MouseButtons.Left, 1, tabs.Width - 3, y, 0) });
            mouse("OnMouseDown", 10);
            mouse("OnMouseMove", 4);
            mouse("OnMouseMove", 8);
            Assert.Equal(new[] { top - 8, height + 8 }, new[] { tabs.Top, tabs.Height });
            mouse("OnMouseMove", 18);
            mouse("OnMouseUp", 18);
            Assert.Equal(new[] { top, height }, new[] { tabs.Top, tabs.Height });
        }

        /// <summary>The date limits the header shows: years|months|days|weekdays|time slots.</summary>
        public static string DateLimitsShown(WorkArea work)
        {
            return string.Join("|", new[] { "bteYear", "bteMonth", "bteDay", "bteWeek", "txtTime" }.Select(box => Ui.Find<Control>(Main(work), box).Text));
        }

        /// <summary>The date limits DateLimits chooses, as DateLimitsShown gives them.</summary>
        public static string DateLimitsChosen
        {
            get { return DateTime.Today.Year + "|6,7|6,7|6,7|09:00-12:00"; }
        }

        /// <summary>Add, header, the type's rows (filled by rows), Save accepting every prompt.</summary>
        public static string SaveNew(WorkArea work, string description, Action<WorkArea> rows)
        {
            Press(work, "Add");
            Main(work).Description = description;
            Main(work).Priority = "1";
            rows(work);
            Assert.Contains("保存成功", Press(work, "Save"));
            return Main(work).SPromoID;
        }

        /// <summary>
        /// The cycle every type offers: save, find and display as saved, modify, post, cancel, copy
        /// (own bill) and delete, each as the tool bar allows it.
        /// </summary>
        public static void Cycle(string form, Action<WorkArea> rows, string table, Action<WorkArea, DataTable> shown)
        {
            WorkArea work = WorkArea.Start(form);
            string bill = SaveNew(work, "促销" + form, w => { rows(w); DateLimits(w); });
            Assert.Equal("促销" + form, Header(bill)["Description"]);

            WorkArea other = WorkArea.Start(form);
            FindAndDisplay(other, bill);
            Assert.Equal("促销" + form, Main(other).Description);
            Assert.Equal(DateLimitsChosen, DateLimitsShown(other));
            DataTable grid = (DataTable)other.Field<DevExpress.XtraGrid.GridControl>("dgPromo").DataSource;
            Assert.Equal(Stored(bill, table).Rows.Count, grid.Rows.Count);
            shown(other, grid);

            other.Press("Modify");
            Main(other).Description = "改过";
            Press(other, "Save");
            Assert.Equal("改过", Header(bill)["Description"]);
            Assert.Equal("admin", Header(bill)["ModifyOperator"]);

            Press(other, "Post");
            Assert.True(Convert.ToBoolean(Header(bill)["Posted"]));
            Assert.False(other.Offers("Modify") || other.Offers("Delete") || other.Offers("Post"));

            Press(other, "Cancel");
            Assert.True(Convert.ToBoolean(Header(bill)["Cancel"]));
            Assert.False(other.Offers("Cancel"));

            Press(other, "Copy");
            string copy = Main(other).SPromoID;
            Assert.NotEqual(bill, copy);
            Assert.False(Convert.ToBoolean(Header(copy)["Posted"]));
            Assert.Equal(Stored(bill, table).Rows.Count, Stored(copy, table).Rows.Count);

            Press(other, "Delete");
            Assert.Null(Header(copy));
            Assert.NotNull(Header(bill));
            DragTabs(other);
        }
    }
}
