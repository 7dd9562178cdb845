// Stand-in for DevExpress DevExpress.XtraEditors.Repository (paid control suite, not served by any registry): check box and radio group settings.

using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a check box.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";

        /// <summary>The text beside the box.</summary>
        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; OnPropertiesChanged(); }
        }

        /// <summary>Whether the editor sizes itself to its caption (the stand-in keeps its size).</summary>
        public bool AutoWidth { get; set; }

        /// <summary>Whether the focus frame covers the whole editor (looks only).</summary>
        public bool FullFocusRect { get; set; }
    }

    /// <summary>Settings of a radio group: its choices and how many columns they take.</summary>
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private readonly RadioGroupItemCollection items = new RadioGroupItemCollection();
        private BorderStyles borderStyle;
        private int columns;

        public RepositoryItemRadioGroup()
        {
            items.Changed += delegate { OnPropertiesChanged(); };
        }

        public BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; OnPropertiesChanged(); }
        }

        /// <summary>Number of columns (0: all choices in one row).</summary>
        public int Columns
        {
            get { return columns; }
            set { columns = value; OnPropertiesChanged(); }
        }

        /// <summary>The choices.</summary>
        public RadioGroupItemCollection Items
        {
            get { return items; }
        }
    }
}
