// Stand-in for DevExpress DevExpress.XtraEditors (paid control suite, not served by any registry): the check box editor, a WinForms CheckBox inside.

using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A check box showing Properties.Caption; EditValue is a bool.</summary>
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox box;
        private bool updating;

        public CheckEdit()
        {
            box = new CheckBox();
            box.Dock = DockStyle.Fill;
            box.BackColor = Color.Transparent;
            box.CheckedChanged += BoxCheckedChanged;
            Controls.Add(box);
            HookEditor(box);
            BackColor = Color.Transparent;
            Size = new Size(75, 19);
            SetEditValue(false);
            ApplyProperties();
        }

        /// <summary>The settings.</summary>
        public RepositoryItemCheckEdit Properties
        {
            get { return (RepositoryItemCheckEdit)PropertiesCore; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckEdit();
        }

        /// <summary>Whether the box is checked.</summary>
        public bool Checked
        {
            get
            {
                object value = EditValue;
                return value is bool ? (bool)value : value != null && value != DBNull.Value && Convert.ToBoolean(value);
            }
            set { EditValue = value; }
        }

        /// <summary>The check state (checked or unchecked).</summary>
        public CheckState CheckState
        {
            get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value == CheckState.Checked; }
        }

        /// <summary>Raised when Checked changes.</summary>
        public event EventHandler CheckedChanged;

        protected override void OnEditValueChanged(object oldValue)
        {
            bool wasChecked = oldValue is bool ? (bool)oldValue : oldValue != null && oldValue != DBNull.Value && Convert.ToBoolean(oldValue);
            base.OnEditValueChanged(oldValue);
            if (wasChecked != Checked && CheckedChanged != null)
            {
                CheckedChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>The caption (Properties.Caption).</summary>
        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; }
        }

        private void BoxCheckedChanged(object sender, EventArgs e)
        {
            if (!updating)
            {
                Checked = box.Checked;
            }
        }

        protected override void UpdateDisplay()
        {
            if (box == null)
            {
                return;
            }
            updating = true;
            try
            {
                box.Checked = Checked;
            }
            finally
            {
                updating = false;
            }
        }

        protected override void ApplyProperties()
        {
            RepositoryItemCheckEdit properties = Properties;
            box.Text = properties.Caption;
            box.AutoCheck = !properties.ReadOnly;
            properties.Appearance.ApplyTo(box);
        }
    }
}
