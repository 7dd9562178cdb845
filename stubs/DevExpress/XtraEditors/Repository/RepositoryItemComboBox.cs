// Stand-in for DevExpress DevExpress.XtraEditors.Repository (paid control suite, not served by any registry): combo box and date editor settings.

using System;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a combo box: the items it lists and its selection events.</summary>
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        private readonly ComboBoxItemCollection items = new ComboBoxItemCollection();

        public RepositoryItemComboBox()
        {
            items.Changed += delegate { OnPropertiesChanged(); };
        }

        /// <summary>The items listed.</summary>
        public ComboBoxItemCollection Items
        {
            get { return items; }
        }

        /// <summary>Raised by the editor (a ComboBoxEdit or a grid cell) when the selected item changes.</summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>Raised by the editor (a ComboBoxEdit or a grid cell) when the selected value changes.</summary>
        public event EventHandler SelectedValueChanged;

        /// <summary>Fires SelectedIndexChanged; called by the editor that uses these settings.</summary>
        internal void RaiseSelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(sender, e);
            }
        }

        /// <summary>Fires SelectedValueChanged; called by the editor that uses these settings.</summary>
        internal void RaiseSelectedValueChanged(object sender, EventArgs e)
        {
            if (SelectedValueChanged != null)
            {
                SelectedValueChanged(sender, e);
            }
        }
    }

    /// <summary>Settings of a date editor.</summary>
    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        private readonly RepositoryItemTimeEdit vistaTimeProperties = new RepositoryItemTimeEdit();

        /// <summary>Whether the date may be left empty.</summary>
        public DefaultBoolean AllowNullInput { get; set; }

        /// <summary>Whether the calendar offers a Today button.</summary>
        public bool ShowToday { get; set; }

        /// <summary>Settings of the time part.</summary>
        public RepositoryItemTimeEdit VistaTimeProperties
        {
            get { return vistaTimeProperties; }
        }
    }
}
