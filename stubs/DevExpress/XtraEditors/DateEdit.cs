// Stand-in for DevExpress DevExpress.XtraEditors (paid control suite, not served by any registry): the date editor, a WinForms DateTimePicker inside.

using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A date editor; EditValue is a DateTime (or null, shown empty).</summary>
    public class DateEdit : PopupBaseEdit
    {
        private const string DateFormat = "yyyy-MM-dd";

        /// <summary>The settings.</summary>
        public new RepositoryItemDateEdit Properties
        {
            get { return (RepositoryItemDateEdit)PropertiesCore; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemDateEdit();
        }

        /// <summary>EditValue as a date (DateTime.MinValue when empty).</summary>
        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        private DateTimePicker Picker
        {
            get { return (DateTimePicker)Editor; }
        }

        protected override Control CreateEditor()
        {
            DateTimePicker picker = new DateTimePicker();
            picker.Format = DateTimePickerFormat.Custom;
            picker.CustomFormat = DateFormat;
            picker.ValueChanged += PickerValueChanged;
            return picker;
        }

        private void PickerValueChanged(object sender, EventArgs e)
        {
            if (Updating)
            {
                return;
            }
            // The time of day of the value in hand is kept; the user picks the day.
            DateTime picked = Picker.Value.Date;
            EditValue = EditValue is DateTime ? picked + DateTime.TimeOfDay : picked;
        }

        protected override string GetDisplayText()
        {
            return EditValue is DateTime ? ((DateTime)EditValue).ToString(DateFormat) : base.GetDisplayText();
        }

        protected override void UpdateDisplay()
        {
            DateTimePicker picker = Picker;
            RunUpdating(delegate
            {
                if (EditValue is DateTime)
                {
                    DateTime value = (DateTime)EditValue;
                    if (value < picker.MinDate)
                    {
                        value = picker.MinDate;
                    }
                    if (value > picker.MaxDate)
                    {
                        value = picker.MaxDate;
                    }
                    picker.CustomFormat = DateFormat;
                    picker.Value = value;
                }
                else
                {
                    // An empty date shows as blank.
                    picker.CustomFormat = " ";
                }
            });
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            Picker.Enabled = !Properties.ReadOnly;
        }
    }
}
