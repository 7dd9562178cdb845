// Stand-in for DevExpress DevExpress.XtraEditors (paid control suite, not served by any registry): the radio group editor, WinForms RadioButtons inside.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// One radio button per Properties.Items entry, laid out in Properties.Columns columns;
    /// EditValue is the Value of the item chosen, SelectedIndex its position.
    /// </summary>
    public class RadioGroup : BaseEdit
    {
        private readonly List<RadioButton> buttons = new List<RadioButton>();
        private int selectedIndex = -1;
        private bool updating;

        public RadioGroup()
        {
            Size = new Size(100, 96);
            ApplyProperties();
        }

        /// <summary>The settings.</summary>
        public RepositoryItemRadioGroup Properties
        {
            get { return (RepositoryItemRadioGroup)PropertiesCore; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemRadioGroup();
        }

        /// <summary>The position of the item chosen (-1: none); setting it chooses that item.</summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= Properties.Items.Count)
                {
                    value = -1;
                }
                if (value == selectedIndex)
                {
                    return;
                }
                selectedIndex = value;
                SetEditValue(value >= 0 ? Properties.Items[value].Value : null);
                UpdateDisplay();
                OnSelectedIndexChanged();
            }
        }

        /// <summary>Raised when SelectedIndex changes.</summary>
        public event EventHandler SelectedIndexChanged;

        private void OnSelectedIndexChanged()
        {
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnEditValueChanged(object oldValue)
        {
            int index = FindIndex(EditValue);
            bool indexChanged = index != selectedIndex && (selectedIndex < 0 || !object.Equals(Properties.Items[selectedIndex].Value, EditValue));
            if (indexChanged)
            {
                selectedIndex = index;
                UpdateDisplay();
            }
            base.OnEditValueChanged(oldValue);
            if (indexChanged)
            {
                OnSelectedIndexChanged();
            }
        }

        private int FindIndex(object value)
        {
            RadioGroupItemCollection items = Properties.Items;
            for (int i = 0; i < items.Count; i++)
            {
                if (object.Equals(items[i].Value, value))
                {
                    return i;
                }
            }
            return -1;
        }

        protected override string GetDisplayText()
        {
            return selectedIndex >= 0 && selectedIndex < Properties.Items.Count ? Properties.Items[selectedIndex].Description : "";
        }

        protected override void UpdateDisplay()
        {
            updating = true;
            try
            {
                for (int i = 0; i < buttons.Count; i++)
                {
                    buttons[i].Checked = i == selectedIndex;
                }
            }
            finally
            {
                updating = false;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutButtons();
        }

        protected override void ApplyProperties()
        {
            RepositoryItemRadioGroup properties = Properties;
            properties.Appearance.ApplyTo(this);
            foreach (RadioButton old in buttons)
            {
                Controls.Remove(old);
                old.Dispose();
            }
            buttons.Clear();
            for (int i = 0; i < properties.Items.Count; i++)
            {
                RadioButton button = new RadioButton();
                button.Text = properties.Items[i].Description;
                button.AutoCheck = !properties.ReadOnly;
                button.BackColor = Color.Transparent;
                int index = i;
                button.CheckedChanged += delegate
                {
                    if (!updating && button.Checked)
                    {
                        SelectedIndex = index;
                    }
                };
                HookEditor(button);
                buttons.Add(button);
                Controls.Add(button);
            }
            if (selectedIndex >= properties.Items.Count)
            {
                selectedIndex = -1;
            }
            if (selectedIndex < 0)
            {
                selectedIndex = FindIndex(EditValue);
            }
            LayoutButtons();
            UpdateDisplay();
            Invalidate();
        }

        private void LayoutButtons()
        {
            int count = buttons.Count;
            if (count == 0)
            {
                return;
            }
            int columns = Properties.Columns > 0 ? Math.Min(Properties.Columns, count) : count;
            int rows = (count + columns - 1) / columns;
            int margin = Properties.BorderStyle == BorderStyles.NoBorder ? 0 : 2;
            int width = Math.Max(1, (ClientSize.Width - 2 * margin) / columns);
            int height = Math.Max(1, (ClientSize.Height - 2 * margin) / rows);
            for (int i = 0; i < count; i++)
            {
                buttons[i].Bounds = new Rectangle(margin + (i % columns) * width, margin + (i / columns) * height, width, height);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Properties.BorderStyle != BorderStyles.NoBorder)
            {
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            }
        }
    }
}
