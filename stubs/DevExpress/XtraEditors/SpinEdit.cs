// Stand-in for DevExpress DevExpress.XtraEditors (paid control suite, not served by any registry): the number editor with spin buttons, a WinForms NumericUpDown inside.

using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A number editor; EditValue is a decimal.</summary>
    public class SpinEdit : ButtonEdit
    {
        /// <summary>The settings.</summary>
        public new RepositoryItemSpinEdit Properties
        {
            get { return (RepositoryItemSpinEdit)PropertiesCore; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemSpinEdit();
        }

        /// <summary>EditValue as a number (0 when empty).</summary>
        public decimal Value
        {
            get
            {
                object value = EditValue;
                return value == null || value == DBNull.Value ? 0m : Convert.ToDecimal(value);
            }
            set { EditValue = value; }
        }

        private NumericUpDown Spin
        {
            get { return (NumericUpDown)Editor; }
        }

        protected override Control CreateEditor()
        {
            NumericUpDown spin = new NumericUpDown();
            spin.Minimum = -999999999m;
            spin.Maximum = 999999999m;
            spin.ValueChanged += SpinValueChanged;
            return spin;
        }

        /// <summary>The spin buttons belong to the hosted control.</summary>
        protected override bool ShowsButton(EditorButton button)
        {
            return false;
        }

        private void SpinValueChanged(object sender, EventArgs e)
        {
            if (!Updating)
            {
                EditValue = Spin.Value;
            }
        }

        protected override void UpdateDisplay()
        {
            NumericUpDown spin = Spin;
            decimal value = Math.Max(spin.Minimum, Math.Min(spin.Maximum, Value));
            RunUpdating(delegate { spin.Value = value; });
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            Spin.ReadOnly = Properties.ReadOnly;
            Spin.Increment = Properties.ReadOnly ? 0m : 1m;
        }
    }
}
