// Stand-in for DevExpress DevExpress.XtraEditors (paid control suite, not served by any registry): the text editor with buttons beside the text.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A text editor with buttons (Properties.Buttons) beside the text; pressing one raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly List<GlyphButton> buttonControls = new List<GlyphButton>();

        /// <summary>The settings.</summary>
        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)PropertiesCore; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemButtonEdit();
        }

        /// <summary>Raised when a button is pressed (by mouse or by its shortcut key), even when ReadOnly.</summary>
        public event ButtonPressedEventHandler ButtonClick;

        /// <summary>Raises ButtonClick for a button.</summary>
        protected virtual void OnButtonClick(ButtonPressedEventArgs e)
        {
            if (ButtonClick != null)
            {
                ButtonClick(this, e);
            }
        }

        protected override bool IsTextEditable()
        {
            return Properties.TextEditStyle == TextEditStyles.Standard;
        }

        /// <summary>Whether a button is drawn beside the text (drop-down editors show their own arrow).</summary>
        protected virtual bool ShowsButton(EditorButton button)
        {
            return true;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            RebuildButtons();
        }

        private void RebuildButtons()
        {
            foreach (GlyphButton old in buttonControls)
            {
                Controls.Remove(old);
                old.Dispose();
            }
            buttonControls.Clear();
            Editor.Dock = DockStyle.Fill;
            foreach (EditorButton editorButton in Properties.Buttons)
            {
                if (!editorButton.Visible || !ShowsButton(editorButton))
                {
                    continue;
                }
                GlyphButton button = new GlyphButton();
                button.TabStop = false;
                button.Glyph = ButtonText(editorButton);
                button.Width = editorButton.Width > 0 ? editorButton.Width : 20;
                button.Dock = editorButton.IsLeft ? DockStyle.Left : DockStyle.Right;
                button.Enabled = editorButton.Enabled;
                EditorButton pressed = editorButton;
                button.Click += delegate { OnButtonClick(new ButtonPressedEventArgs(pressed)); };
                buttonControls.Add(button);
                Controls.Add(button);
            }
            // The filling editor must be laid out after the docked buttons.
            Controls.SetChildIndex(Editor, 0);
        }

        private static string ButtonText(EditorButton button)
        {
            switch (button.Kind)
            {
                case ButtonPredefines.Combo:
                    return "▼";
                case ButtonPredefines.Ellipsis:
                    return "...";
                default:
                    return button.Caption;
            }
        }

        protected override void OnEditorKeyDown(KeyEventArgs e)
        {
            foreach (EditorButton editorButton in Properties.Buttons)
            {
                if (editorButton.Shortcut != null && editorButton.Shortcut.Key == e.KeyData && editorButton.Enabled)
                {
                    e.Handled = true;
                    OnButtonClick(new ButtonPressedEventArgs(editorButton));
                    return;
                }
            }
            base.OnEditorKeyDown(e);
        }
    }

    /// <summary>An editor button: a WinForms button drawing its glyph itself, so that narrow buttons still show it.</summary>
    internal sealed class GlyphButton : Button
    {
        public string Glyph { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Glyph, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
        }
    }

    /// <summary>The base of editors with a drop-down part.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        /// <summary>The drop-down arrow belongs to the hosted control.</summary>
        protected override bool ShowsButton(EditorButton button)
        {
            return button.Kind != ButtonPredefines.Combo;
        }
    }
}
