using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dorvitec.Generic;
using Dorvitec.Windows;

namespace Dorvitec.Pos
{
    /// <summary>
    /// Button states a work area asks its button bar for.
    /// </summary>
    public enum ActionState
    {
        NormalState
    }

    /// <summary>
    /// The button bar of a work area: pressing a button calls the work area's ButtonsClick with it,
    /// and the bar enables the buttons that fit the bill's state afterwards.
    /// </summary>
    public class ShopButtonTools : UserControl
    {
        /// <summary>
        /// The button names (the cases of ButtonsClick) and the state names of SetButtons.
        /// </summary>
        public static class BillPageButtonNames
        {
            public const string Display = "Display";
            public const string Add = "Add";
            public const string Modify = "Modify";
            public const string Delete = "Delete";
            public const string Save = "Save";
            public const string Reset = "Reset";
            public const string Post = "Post";
            public const string Cancel = "Cancel";
            public const string Copy = "Copy";
            public const string Print = "Print";
            public const string Close = "Close";
            public const string Export = "Export";
            public const string Import = "Import";
            public const string Barcode = "Barcode";
            public const string NormalState = "NormalState";
        }

        private enum BarState
        {
            NoBill,
            BillShown,
            Editing
        }

        private static readonly string[,] Captions =
        {
            { BillPageButtonNames.Display, "查看" },
            { BillPageButtonNames.Add, "新增" },
            { BillPageButtonNames.Modify, "修改" },
            { BillPageButtonNames.Delete, "删除" },
            { BillPageButtonNames.Save, "保存" },
            { BillPageButtonNames.Reset, "撤消" },
            { BillPageButtonNames.Post, "审核" },
            { BillPageButtonNames.Cancel, "取消" },
            { BillPageButtonNames.Copy, "复制" },
            { BillPageButtonNames.Print, "打印" },
            { BillPageButtonNames.Export, "导出" },
            { BillPageButtonNames.Import, "导入" },
            { BillPageButtonNames.Barcode, "条码" },
            { BillPageButtonNames.Close, "关闭" }
        };

        private readonly AreaWorkBase _work;
        private readonly FlowLayoutPanel _panel = new FlowLayoutPanel();
        private readonly Dictionary<string, ButtonDorvitec> _buttons = new Dictionary<string, ButtonDorvitec>();
        private readonly List<string> _hidden = new List<string>();
        private BarState _state = BarState.NoBill;
        private bool _editingShownBill;
        private bool _isPosted;
        private bool _isCancel;

        /// <summary>
        /// Creates the button bar of a work area; moduleID names the work area's module.
        /// </summary>
        public ShopButtonTools(AreaWorkBase work, string moduleID)
        {
            _work = work;
            _panel.Dock = DockStyle.Fill;
            _panel.WrapContents = true;
            _panel.Padding = new Padding(2);
            Controls.Add(_panel);
            for (int i = 0; i < Captions.GetLength(0); i++)
            {
                ButtonDorvitec button = work.CreateToolButton();
                button.ButtonName = Captions[i, 0];
                button.Name = "btn" + Captions[i, 0];
                button.Text = Captions[i, 1];
                button.Size = new Size(72, 26);
                button.Margin = new Padding(2);
                button.Click += Button_Click;
                _buttons.Add(button.ButtonName, button);
                _panel.Controls.Add(button);
            }
            Size = new Size(Captions.GetLength(0) * 76 + 8, 34);
            ApplyState();
        }

        #region 按钮显示
        /// <summary>Shows or hides the Modify button.</summary>
        public bool ShowModifyButton
        {
            get { return IsShown(BillPageButtonNames.Modify); }
            set { ShowButton(BillPageButtonNames.Modify, value); }
        }

        /// <summary>Shows or hides the Post button.</summary>
        public bool ShowPostButton
        {
            get { return IsShown(BillPageButtonNames.Post); }
            set { ShowButton(BillPageButtonNames.Post, value); }
        }

        /// <summary>Shows or hides the Cancel button.</summary>
        public bool ShowCancelButton
        {
            get { return IsShown(BillPageButtonNames.Cancel); }
            set { ShowButton(BillPageButtonNames.Cancel, value); }
        }

        /// <summary>Shows or hides the Copy button.</summary>
        public bool ShowCopyButton
        {
            get { return IsShown(BillPageButtonNames.Copy); }
            set { ShowButton(BillPageButtonNames.Copy, value); }
        }

        /// <summary>Shows or hides the Print button.</summary>
        public bool ShowPrintButton
        {
            get { return IsShown(BillPageButtonNames.Print); }
            set { ShowButton(BillPageButtonNames.Print, value); }
        }

        /// <summary>Shows or hides the Export button.</summary>
        public bool ShowExportButton
        {
            get { return IsShown(BillPageButtonNames.Export); }
            set { ShowButton(BillPageButtonNames.Export, value); }
        }

        /// <summary>Shows or hides the Import button.</summary>
        public bool ShowImportButton
        {
            get { return IsShown(BillPageButtonNames.Import); }
            set { ShowButton(BillPageButtonNames.Import, value); }
        }

        /// <summary>Shows or hides the Barcode button.</summary>
        public bool ShowBarcodeButton
        {
            get { return IsShown(BillPageButtonNames.Barcode); }
            set { ShowButton(BillPageButtonNames.Barcode, value); }
        }

        private bool IsShown(string name)
        {
            return !_hidden.Contains(name);
        }

        private void ShowButton(string name, bool shown)
        {
            _hidden.Remove(name);
            if (!shown)
            {
                _hidden.Add(name);
            }
            _buttons[name].Visible = shown;
        }

        /// <summary>
        /// The size that shows every button shown: a row on the top or bottom side, a column on the
        /// left or right.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            int count = _buttons.Count - _hidden.Count;
            if (Dock == DockStyle.Left || Dock == DockStyle.Right)
            {
                return new Size(80, count * 30 + 4);
            }
            return new Size(count * 76 + 4, 34);
        }
        #endregion

        #region 单据状态
        /// <summary>
        /// True when the bill shown is posted: Modify, Delete and Post are then off.
        /// </summary>
        public bool IsPosted
        {
            get { return _isPosted; }
            set
            {
                _isPosted = value;
                ApplyState();
            }
        }

        /// <summary>
        /// True when the bill shown is cancelled: Cancel is then off.
        /// </summary>
        public bool IsCancel
        {
            get { return _isCancel; }
            set
            {
                _isCancel = value;
                ApplyState();
            }
        }

        /// <summary>
        /// Set by the work area: false when an edit starts, true when the bill was reset or deleted.
        /// </summary>
        public bool IsReset { get; set; }

        /// <summary>
        /// Enables the buttons for a state: "NormalState" (a bill shown, not edited), or the state a
        /// button leads to (Add, Modify: editing; Delete: no bill; the others: a bill shown).
        /// </summary>
        public void SetButtons(string state)
        {
            switch (state)
            {
                case BillPageButtonNames.Add:
                    _state = BarState.Editing;
                    _editingShownBill = false;
                    break;
                case BillPageButtonNames.Modify:
                    _state = BarState.Editing;
                    _editingShownBill = true;
                    break;
                case BillPageButtonNames.Delete:
                    _state = BarState.NoBill;
                    break;
                case BillPageButtonNames.Reset:
                    _state = _editingShownBill ? BarState.BillShown : BarState.NoBill;
                    break;
                case BillPageButtonNames.Copy:
                case BillPageButtonNames.Print:
                case BillPageButtonNames.Close:
                case BillPageButtonNames.Export:
                case BillPageButtonNames.Import:
                case BillPageButtonNames.Barcode:
                    break;
                default:
                    _state = BarState.BillShown;
                    break;
            }
            ApplyState();
        }

        private void ApplyState()
        {
            bool editing = _state == BarState.Editing;
            bool bill = _state == BarState.BillShown;
            foreach (ButtonDorvitec button in _buttons.Values)
            {
                bool enabled;
                switch (button.ButtonName)
                {
                    case BillPageButtonNames.Save:
                    case BillPageButtonNames.Reset:
                        enabled = editing;
                        break;
                    case BillPageButtonNames.Modify:
                    case BillPageButtonNames.Delete:
                    case BillPageButtonNames.Post:
                        enabled = bill && !_isPosted;
                        break;
                    case BillPageButtonNames.Cancel:
                        enabled = bill && !_isCancel;
                        break;
                    case BillPageButtonNames.Copy:
                    case BillPageButtonNames.Print:
                        enabled = bill;
                        break;
                    default:
                        enabled = !editing;
                        break;
                }
                button.Enabled = enabled;
            }
        }
        #endregion

        #region 按钮动作
        private void Button_Click(object sender, EventArgs e)
        {
            ButtonDorvitec button = (ButtonDorvitec)sender;
            if (!button.Enabled)
            {
                return;
            }
            switch (button.ButtonName)
            {
                case BillPageButtonNames.Display:
                    LookupGridTools lookup = FindLookup();
                    if (lookup != null)
                    {
                        lookup.ShowCurrentOrSearch();
                    }
                    break;
                case BillPageButtonNames.Delete:
                    BillOperateEventArgs args = _work.CreateBillOperateEventArgs();
                    if (Press(button, args))
                    {
                        LookupGridTools list = FindLookup();
                        if (list != null && !string.IsNullOrEmpty(args.BillID))
                        {
                            list.RemoveBill(args.BillID);
                        }
                        // A refused delete hands back no bill number: the bill stays shown.
                        if (string.IsNullOrEmpty(args.BillID))
                        {
                            SetButtons("NormalState");
                        }
                    }
                    break;
                default:
                    Press(button, e);
                    break;
            }
        }

        /// <summary>
        /// Presses the Display button with the bill to show.
        /// </summary>
        internal void Display(string billID)
        {
            Press(_buttons[BillPageButtonNames.Display], _work.CreateObjectEventArgs(billID));
        }

        /// <summary>
        /// Calls the work area with the button; when it returns true, the bar takes the state the
        /// button leads to.
        /// </summary>
        private bool Press(ButtonDorvitec button, EventArgs e)
        {
            bool done = _work.ButtonsClick(button, e);
            if (done && !IsDisposed)
            {
                SetButtons(button.ButtonName);
            }
            return done;
        }

        private LookupGridTools FindLookup()
        {
            foreach (KeyValuePair<ToolsPosition, Control> slot in _work.Tools)
            {
                LookupGridTools lookup = slot.Value as LookupGridTools;
                if (lookup != null)
                {
                    return lookup;
                }
            }
            return null;
        }
        #endregion

        #region 停靠
        /// <summary>
        /// Lays the buttons out in a row on the top or bottom side, in a column on the left or right.
        /// </summary>
        protected override void OnDockChanged(EventArgs e)
        {
            base.OnDockChanged(e);
            if (Dock == DockStyle.Left || Dock == DockStyle.Right)
            {
                _panel.FlowDirection = FlowDirection.TopDown;
                Width = 80;
            }
            else
            {
                _panel.FlowDirection = FlowDirection.LeftToRight;
                Height = 34;
            }
        }
        #endregion
    }
}
