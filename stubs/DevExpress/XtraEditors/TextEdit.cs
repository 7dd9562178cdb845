// Stand-in for DevExpress DevExpress.XtraEditors (paid control suite, not served by any registry): the text editor, a WinForms TextBox inside.

using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A one-line text editor: hosts a control (a TextBox here, others in subclasses) that shows and edits EditValue.</summary>
    public class TextEdit : BaseEdit
    {
        private readonly Control editor;
        private bool updating;
        private string lastAcceptedText = "";

        public TextEdit()
        {
            editor = CreateEditor();
            editor.Dock = DockStyle.Fill;
            Controls.Add(editor);
            HookEditor(editor);
            Size = new Size(100, 20);
            ApplyProperties();
            UpdateDisplay();
        }

        /// <summary>The settings.</summary>
        public RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)PropertiesCore; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTextEdit();
        }

        #region Hosted control

        /// <summary>The hosted WinForms control.</summary>
        protected Control Editor
        {
            get { return editor; }
        }

        /// <summary>True while the editor shows a value set by code (its change events are then ignored).</summary>
        protected bool Updating
        {
            get { return updating; }
        }

        /// <summary>Creates the hosted control; a TextBox for text editors.</summary>
        protected virtual Control CreateEditor()
        {
            TextBox box = new TextBox();
            box.BorderStyle = BorderStyle.FixedSingle;
            box.TextChanged += TextBoxTextChanged;
            return box;
        }

        /// <summary>Shows a value set by code in the hosted control without treating it as typing.</summary>
        protected void RunUpdating(Action action)
        {
            bool was = updating;
            updating = true;
            try
            {
                action();
            }
            finally
            {
                updating = was;
            }
        }

        private void TextBoxTextChanged(object sender, EventArgs e)
        {
            if (updating)
            {
                return;
            }
            TextBox box = (TextBox)sender;
            if (!Properties.Mask.Accepts(box.Text))
            {
                // Typing that the mask refuses is undone.
                RunUpdating(delegate
                {
                    int caret = Math.Max(0, box.SelectionStart - 1);
                    box.Text = lastAcceptedText;
                    box.SelectionStart = Math.Min(caret, box.Text.Length);
                });
                return;
            }
            lastAcceptedText = box.Text;
            SetEditValue(box.Text);
        }

        protected override void UpdateDisplay()
        {
            TextBox box = editor as TextBox;
            if (box == null)
            {
                return;
            }
            string text = GetDisplayText();
            if (box.Text != text)
            {
                RunUpdating(delegate { box.Text = text; });
            }
            lastAcceptedText = text;
        }

        protected override void ApplyProperties()
        {
            RepositoryItemTextEdit properties = Properties;
            properties.Appearance.ApplyTo(this);
            properties.Appearance.ApplyTo(editor);
            TextBox box = editor as TextBox;
            if (box != null)
            {
                box.ReadOnly = properties.ReadOnly || !IsTextEditable();
                if (box.ReadOnly && !(properties.Appearance.Options.UseBackColor && !properties.Appearance.BackColor.IsEmpty))
                {
                    box.BackColor = SystemColors.Window;
                }
                box.BorderStyle = properties.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
                box.TextAlign = properties.Appearance.GetHorizontalAlignment(HorizontalAlignment.Left);
            }
        }

        /// <summary>Whether the text can be typed in (button editors may forbid it).</summary>
        protected virtual bool IsTextEditable()
        {
            return true;
        }

        #endregion
    }
}
