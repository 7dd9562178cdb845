// Stand-in for DevExpress DevExpress.XtraLayout (paid control suite, not served by any registry): the layout control, placing its controls at the bounds of their layout items.

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    /// <summary>An item of a layout: a rectangle of the layout control, with an optional caption.</summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        private string text = "";
        private bool textVisible = true;

        public string Name { get; set; }

        public string CustomizationFormText { get; set; }

        public bool AllowHotTrack { get; set; }

        public Point Location { get; set; }

        public Size Size { get; set; }

        /// <summary>The caption drawn beside the item's control when TextVisible.</summary>
        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? "";
                Refresh();
            }
        }

        public bool TextVisible
        {
            get { return textVisible; }
            set
            {
                textVisible = value;
                Refresh();
            }
        }

        /// <summary>The room taken by the caption.</summary>
        public Size TextSize { get; set; }

        /// <summary>The layout control showing the item.</summary>
        internal LayoutControl Owner { get; set; }

        internal Rectangle Bounds
        {
            get { return new Rectangle(Location, Size); }
        }

        private void Refresh()
        {
            if (Owner != null)
            {
                Owner.PerformLayout();
                Owner.Invalidate();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Refresh();
        }
    }

    /// <summary>Empty room in a layout.</summary>
    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem()
        {
            TextVisible = false;
        }
    }

    /// <summary>A divider between layout items.</summary>
    public class SplitterItem : BaseLayoutItem
    {
        public SplitterItem()
        {
            TextVisible = false;
        }
    }

    /// <summary>An item holding one control, with its caption to the left.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        private readonly AppearanceObject appearanceItemCaption = new AppearanceObject();

        /// <summary>The control placed in the item.</summary>
        public Control Control { get; set; }

        /// <summary>Font, colour and alignment of the caption.</summary>
        public AppearanceObject AppearanceItemCaption
        {
            get { return appearanceItemCaption; }
        }
    }

    /// <summary>The items of a layout group.</summary>
    public class LayoutGroupItemCollection
    {
        private readonly LayoutGroup group;
        private readonly ArrayList items = new ArrayList();

        internal LayoutGroupItemCollection(LayoutGroup group)
        {
            this.group = group;
        }

        public void AddRange(BaseLayoutItem[] newItems)
        {
            foreach (BaseLayoutItem item in newItems)
            {
                items.Add(item);
                item.Owner = group.Owner;
            }
        }

        /// <summary>The items, in the order added.</summary>
        internal ArrayList List
        {
            get { return items; }
        }
    }

    /// <summary>A group of layout items.</summary>
    public class LayoutGroup : BaseLayoutItem
    {
        private readonly LayoutGroupItemCollection items;

        public LayoutGroup()
        {
            items = new LayoutGroupItemCollection(this);
        }

        public LayoutGroupItemCollection Items
        {
            get { return items; }
        }

        public Utils.Padding Padding { get; set; }
    }

    /// <summary>The root group of a layout control.</summary>
    public class LayoutControlGroup : LayoutGroup
    {
    }

    /// <summary>
    /// Hosts controls at the bounds of their layout items (Root.Items), with the item captions
    /// drawn to their left. Items reaching the right or bottom edge of the items stretch to the
    /// control's edges.
    /// </summary>
    public class LayoutControl : Control, ISupportInitialize
    {
        private const int ItemPadding = 2;
        private LayoutControlGroup root;

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>The root group, holding the items.</summary>
        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                root = value;
                if (root != null)
                {
                    SetOwner(root);
                }
                PerformLayout();
            }
        }

        private void SetOwner(LayoutGroup group)
        {
            group.Owner = this;
            foreach (BaseLayoutItem item in group.Items.List)
            {
                item.Owner = this;
                LayoutGroup inner = item as LayoutGroup;
                if (inner != null)
                {
                    SetOwner(inner);
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (root != null)
            {
                SetOwner(root);
            }
            PerformLayout();
            Invalidate();
        }

        /// <summary>
        /// Item bounds on screen: the root's items fill the client area, the items along the
        /// right and bottom edges of the items taking up the room.
        /// </summary>
        private Rectangle ScreenBounds(BaseLayoutItem item)
        {
            Rectangle bounds = item.Bounds;
            if (root == null)
            {
                return bounds;
            }
            Rectangle extent = Rectangle.Empty;
            foreach (BaseLayoutItem top in root.Items.List)
            {
                extent = Rectangle.Union(extent, top.Bounds);
            }
            if (bounds.Right >= extent.Right)
            {
                bounds.Width = Math.Max(0, bounds.Width + ClientSize.Width - extent.Right);
            }
            if (bounds.Bottom >= extent.Bottom)
            {
                bounds.Height = Math.Max(0, bounds.Height + ClientSize.Height - extent.Bottom);
            }
            return bounds;
        }

        private static int CaptionWidth(LayoutControlItem item, Font font)
        {
            if (!item.TextVisible)
            {
                return 0;
            }
            if (item.TextSize.Width > 0)
            {
                return item.TextSize.Width + 4;
            }
            return TextRenderer.MeasureText(item.Text, font).Width + 4;
        }

        private IEnumerable AllItems(LayoutGroup group)
        {
            ArrayList all = new ArrayList();
            foreach (BaseLayoutItem item in group.Items.List)
            {
                all.Add(item);
                LayoutGroup inner = item as LayoutGroup;
                if (inner != null)
                {
                    all.AddRange((ICollection)AllItems(inner));
                }
            }
            return all;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (root == null)
            {
                return;
            }
            foreach (BaseLayoutItem item in AllItems(root))
            {
                LayoutControlItem controlItem = item as LayoutControlItem;
                if (controlItem == null || controlItem.Control == null)
                {
                    continue;
                }
                Rectangle bounds = ScreenBounds(item);
                int caption = CaptionWidth(controlItem, Font);
                Control control = controlItem.Control;
                if (control.Parent != this)
                {
                    Controls.Add(control);
                }
                control.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                control.Dock = DockStyle.None;
                control.Bounds = new Rectangle(bounds.X + ItemPadding + caption, bounds.Y + ItemPadding,
                    Math.Max(0, bounds.Width - 2 * ItemPadding - caption), Math.Max(0, bounds.Height - 2 * ItemPadding));
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            PerformLayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root == null)
            {
                return;
            }
            foreach (BaseLayoutItem item in AllItems(root))
            {
                LayoutControlItem controlItem = item as LayoutControlItem;
                if (controlItem == null || !controlItem.TextVisible || controlItem.Control == null)
                {
                    continue;
                }
                Rectangle bounds = ScreenBounds(item);
                int caption = CaptionWidth(controlItem, Font);
                Rectangle captionBounds = new Rectangle(bounds.X + ItemPadding, bounds.Y + ItemPadding, caption - 4,
                    Math.Max(0, bounds.Height - 2 * ItemPadding));
                AppearanceObject appearance = controlItem.AppearanceItemCaption;
                Font font = appearance.Options.UseFont && appearance.Font != null ? appearance.Font : Font;
                Color color = appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty ? appearance.ForeColor : ForeColor;
                TextRenderer.DrawText(e.Graphics, controlItem.Text, font, captionBounds, color,
                    appearance.GetTextFormatFlags(TextFormatFlags.Left) | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }
    }
}
