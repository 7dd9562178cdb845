// Stand-in for DevExpress DevExpress.XtraBars (paid control suite, not served by any registry): tool bars, shown as WinForms ToolStrips in their dock controls.

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>Where a bar is docked.</summary>
    public enum BarDockStyle
    {
        None,
        Left,
        Top,
        Right,
        Bottom
    }

    /// <summary>Data of ItemClick: the item clicked.</summary>
    public class ItemClickEventArgs : EventArgs
    {
        internal ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        internal BarItem Item { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>An item of a bar.</summary>
    public class BarItem : Component
    {
    }

    /// <summary>A button of a bar: a ToolStripButton showing Caption that raises ItemClick.</summary>
    public class BarButtonItem : BarItem
    {
        private readonly ToolStripButton button = new ToolStripButton();

        public BarButtonItem()
        {
            button.Click += delegate
            {
                if (ItemClick != null)
                {
                    ItemClick(this, new ItemClickEventArgs(this));
                }
            };
        }

        public string Caption
        {
            get { return button.Text; }
            set { button.Text = value; }
        }

        public bool Enabled
        {
            get { return button.Enabled; }
            set { button.Enabled = value; }
        }

        public int Id { get; set; }

        public string Name
        {
            get { return button.Name; }
            set { button.Name = value; }
        }

        /// <summary>Raised when the button is clicked.</summary>
        public event ItemClickEventHandler ItemClick;

        /// <summary>The tool strip button that shows the item.</summary>
        internal ToolStripItem ToolStripItem
        {
            get { return button; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                button.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>A link of a bar to one of the manager's items.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarButtonItem item)
        {
            Item = item;
        }

        internal BarButtonItem Item { get; private set; }
    }

    /// <summary>The items linked into a bar.</summary>
    public class LinksInfo
    {
        private readonly Bar bar;

        internal LinksInfo(Bar bar)
        {
            this.bar = bar;
        }

        public void AddRange(LinkPersistInfo[] links)
        {
            foreach (LinkPersistInfo link in links)
            {
                bar.ToolStrip.Items.Add(link.Item.ToolStripItem);
            }
        }
    }

    /// <summary>Bar options (looks only).</summary>
    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }

        public bool DrawDragBorder { get; set; }
    }

    /// <summary>A tool bar: a ToolStrip holding its linked items, placed in the manager's dock control on its side.</summary>
    public class Bar
    {
        private readonly ToolStrip toolStrip = new ToolStrip();
        private readonly LinksInfo linksPersistInfo;
        private readonly BarOptions optionsBar = new BarOptions();

        public Bar()
        {
            linksPersistInfo = new LinksInfo(this);
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            toolStrip.CanOverflow = true;
            DockStyle = BarDockStyle.Top;
        }

        public int BarItemHorzIndent { get; set; }

        public string BarName { get; set; }

        public int DockCol { get; set; }

        public int DockRow { get; set; }

        public BarDockStyle DockStyle { get; set; }

        public LinksInfo LinksPersistInfo
        {
            get { return linksPersistInfo; }
        }

        public BarOptions OptionsBar
        {
            get { return optionsBar; }
        }

        public string Text
        {
            get { return toolStrip.Text; }
            set { toolStrip.Text = value; }
        }

        internal ToolStrip ToolStrip
        {
            get { return toolStrip; }
        }
    }

    /// <summary>The bars of a manager.</summary>
    public class Bars
    {
        private readonly ArrayList bars = new ArrayList();

        public void AddRange(Bar[] newBars)
        {
            bars.AddRange(newBars);
        }

        internal IEnumerable Items
        {
            get { return bars; }
        }
    }

    /// <summary>The items of a manager.</summary>
    public class BarItems
    {
        private readonly ArrayList items = new ArrayList();

        public void AddRange(BarItem[] newItems)
        {
            items.AddRange(newItems);
        }
    }

    /// <summary>The four dock controls (top, bottom, left, right, in the order added) of a manager.</summary>
    public class BarDockControls
    {
        private readonly ArrayList controls = new ArrayList();

        public void Add(BarDockControl control)
        {
            controls.Add(control);
        }

        internal int Count
        {
            get { return controls.Count; }
        }

        internal BarDockControl this[int index]
        {
            get { return (BarDockControl)controls[index]; }
        }
    }

    /// <summary>The strip along one side of the form that holds the bars docked there.</summary>
    public class BarDockControl : Control
    {
        public BarDockControl()
        {
            Size = new Size(0, 0);
            TabStop = false;
        }
    }

    /// <summary>
    /// Places its bars on its form: the dock controls are docked to the top, bottom, left and right
    /// of Form in the order added, and each bar's ToolStrip fills the dock control on its side.
    /// </summary>
    public class BarManager : Component, ISupportInitialize
    {
        private readonly Bars bars = new Bars();
        private readonly BarItems items = new BarItems();
        private readonly BarDockControls dockControls = new BarDockControls();
        private int initCount;

        public BarManager(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public Bars Bars
        {
            get { return bars; }
        }

        public BarItems Items
        {
            get { return items; }
        }

        public BarDockControls DockControls
        {
            get { return dockControls; }
        }

        /// <summary>The control the bars are placed on.</summary>
        public Control Form { get; set; }

        public int MaxItemId { get; set; }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0)
            {
                initCount--;
            }
            if (initCount == 0)
            {
                PlaceBars();
            }
        }

        private void PlaceBars()
        {
            DockStyle[] sides = { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };
            for (int i = 0; i < dockControls.Count; i++)
            {
                BarDockControl dock = dockControls[i];
                dock.Dock = i < sides.Length ? sides[i] : DockStyle.Top;
                if (Form != null && dock.Parent == null)
                {
                    Form.Controls.Add(dock);
                }
                bool hasBar = false;
                foreach (Bar bar in bars.Items)
                {
                    if (SideOf(bar.DockStyle) == dock.Dock)
                    {
                        if (bar.ToolStrip.Parent != dock)
                        {
                            dock.Controls.Add(bar.ToolStrip);
                        }
                        hasBar = true;
                    }
                }
                if (hasBar)
                {
                    Size preferred = dock.Controls[0].PreferredSize;
                    if (dock.Dock == DockStyle.Top || dock.Dock == DockStyle.Bottom)
                    {
                        dock.Height = preferred.Height;
                    }
                    else
                    {
                        dock.Width = preferred.Width;
                    }
                }
                else
                {
                    dock.Size = Size.Empty;
                }
            }
        }

        private static DockStyle SideOf(BarDockStyle style)
        {
            switch (style)
            {
                case BarDockStyle.Bottom:
                    return DockStyle.Bottom;
                case BarDockStyle.Left:
                    return DockStyle.Left;
                case BarDockStyle.Right:
                    return DockStyle.Right;
                default:
                    return DockStyle.Top;
            }
        }
    }
}
