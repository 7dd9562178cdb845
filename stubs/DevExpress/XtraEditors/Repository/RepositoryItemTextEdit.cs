// Stand-in for DevExpress DevExpress.XtraEditors.Repository (paid control suite, not served by any registry): text, memo and button editor settings.

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a text editor.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private BorderStyles borderStyle;
        private readonly MaskProperties mask = new MaskProperties();

        public BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; OnPropertiesChanged(); }
        }

        /// <summary>When EditValueChanged fires; the stand-in fires it on every change.</summary>
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

        /// <summary>Text meant for an empty value.</summary>
        public string NullText { get; set; }

        /// <summary>The input mask.</summary>
        public MaskProperties Mask
        {
            get { return mask; }
        }
    }

    /// <summary>Settings of a multi-line text editor (grid cells that wrap their text).</summary>
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }

    /// <summary>Settings of a text editor with buttons beside the text.</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();
        private TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit()
        {
            buttons.Changed += delegate { OnPropertiesChanged(); };
        }

        /// <summary>The buttons beside the text.</summary>
        public EditorButtonCollection Buttons
        {
            get { return buttons; }
        }

        /// <summary>Whether the text can be typed (Standard) or only picked (DisableTextEditor, HideTextEditor).</summary>
        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; OnPropertiesChanged(); }
        }
    }

    /// <summary>Settings of editors with a drop-down part.</summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
    }

    /// <summary>Settings of a time editor (the time part of a date editor).</summary>
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    /// <summary>Settings of a spin (number) editor.</summary>
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
    }
}
