// Stand-in for DevExpress DevExpress.XtraEditors (paid control suite, not served by any registry): the combo box editor, a WinForms ComboBox inside.

using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A combo box listing Properties.Items; EditValue is the item chosen (or the text typed when
    /// TextEditStyle is Standard). Changes raise Properties.SelectedIndexChanged and SelectedValueChanged.
    /// </summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        /// <summary>The settings.</summary>
        public new RepositoryItemComboBox Properties
        {
            get { return (RepositoryItemComboBox)PropertiesCore; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemComboBox();
        }

        /// <summary>The position of EditValue in Properties.Items (-1 when not listed); setting it picks that item.</summary>
        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set
            {
                EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
            }
        }

        private ComboBox Combo
        {
            get { return (ComboBox)Editor; }
        }

        protected override Control CreateEditor()
        {
            ComboBox combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.SelectedIndexChanged += ComboSelectedIndexChanged;
            combo.TextChanged += ComboTextChanged;
            return combo;
        }

        private void ComboSelectedIndexChanged(object sender, EventArgs e)
        {
            if (Updating || Combo.SelectedIndex < 0)
            {
                return;
            }
            EditValue = Properties.Items[Combo.SelectedIndex];
        }

        private void ComboTextChanged(object sender, EventArgs e)
        {
            if (Updating || Combo.DropDownStyle != ComboBoxStyle.DropDown || Combo.SelectedIndex >= 0)
            {
                return;
            }
            EditValue = Combo.Text;
        }

        protected override void OnEditValueChanged(object oldValue)
        {
            base.OnEditValueChanged(oldValue);
            if (Properties.Items.IndexOf(oldValue) != SelectedIndex)
            {
                Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty);
            }
            Properties.RaiseSelectedValueChanged(this, EventArgs.Empty);
        }

        protected override void UpdateDisplay()
        {
            ComboBox combo = Combo;
            RunUpdating(delegate
            {
                int index = SelectedIndex;
                combo.SelectedIndex = index < combo.Items.Count ? index : -1;
                if (index < 0 && combo.DropDownStyle == ComboBoxStyle.DropDown)
                {
                    combo.Text = GetDisplayText();
                }
            });
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            RepositoryItemComboBox properties = Properties;
            ComboBox combo = Combo;
            RunUpdating(delegate
            {
                combo.DropDownStyle = properties.TextEditStyle == TextEditStyles.Standard
                    ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                combo.Items.Clear();
                foreach (object item in properties.Items)
                {
                    combo.Items.Add(item == null ? "" : item);
                }
                combo.Enabled = !properties.ReadOnly;
            });
            UpdateDisplay();
        }
    }
}
