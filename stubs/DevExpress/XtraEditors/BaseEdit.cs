// Stand-in for DevExpress DevExpress.XtraEditors (paid control suite, not served by any registry): the base of the editors (value, settings, keyboard).

using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// The base of the editors: an EditValue shown by a WinForms control hosted inside, and the
    /// settings (Properties) applied to it whenever they change.
    /// </summary>
    public class BaseEdit : BaseControl
    {
        private readonly RepositoryItem properties;
        private object editValue;

        public BaseEdit()
        {
            SetStyle(ControlStyles.Selectable, false);
            properties = CreateRepositoryItem();
            properties.PropertiesChanged += delegate { ApplyProperties(); };
        }

        #region Value

        /// <summary>The edited value.</summary>
        public object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value); }
        }

        /// <summary>The value as text; setting it sets EditValue.</summary>
        public override string Text
        {
            get { return GetDisplayText(); }
            set { SetEditValue(value); }
        }

        /// <summary>Whether Enter moves the focus to the next control.</summary>
        public bool EnterMoveNextControl { get; set; }

        /// <summary>Stores a value, shows it and raises the change events.</summary>
        protected void SetEditValue(object value)
        {
            object old = editValue;
            if (object.Equals(old, value))
            {
                return;
            }
            editValue = value;
            UpdateDisplay();
            OnEditValueChanged(old);
            OnTextChanged(EventArgs.Empty);
        }

        /// <summary>Called after EditValue changed.</summary>
        protected virtual void OnEditValueChanged(object oldValue)
        {
        }

        /// <summary>The text shown for EditValue.</summary>
        protected virtual string GetDisplayText()
        {
            return editValue == null || editValue == DBNull.Value ? "" : Convert.ToString(editValue);
        }

        /// <summary>Shows EditValue in the hosted control.</summary>
        protected virtual void UpdateDisplay()
        {
        }

        #endregion

        #region Settings

        /// <summary>The settings object; each editor creates its own kind.</summary>
        protected virtual RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItem();
        }

        /// <summary>The settings, typed as the base class.</summary>
        protected internal RepositoryItem PropertiesCore
        {
            get { return properties; }
        }

        /// <summary>Applies the settings to the hosted control.</summary>
        protected virtual void ApplyProperties()
        {
        }

        #endregion

        #region Hosted control

        /// <summary>Forwards the keyboard of the hosted control to the editor's own events.</summary>
        protected void HookEditor(Control editor)
        {
            editor.KeyDown += EditorKeyDown;
            editor.KeyUp += delegate(object sender, KeyEventArgs e) { OnKeyUp(e); };
            editor.KeyPress += delegate(object sender, KeyPressEventArgs e) { OnKeyPress(e); };
            editor.Click += delegate(object sender, EventArgs e) { OnClick(e); };
            editor.DoubleClick += delegate(object sender, EventArgs e) { OnDoubleClick(e); };
        }

        private void EditorKeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
            if (!e.Handled)
            {
                OnEditorKeyDown(e);
            }
            if (!e.Handled && e.KeyCode == Keys.Enter && e.Modifiers == Keys.None && EnterMoveNextControl)
            {
                Control root = (Control)FindForm() ?? Parent;
                if (root != null)
                {
                    root.SelectNextControl((Control)sender, true, true, true, true);
                }
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>A key pressed in the hosted control that the handlers left alone.</summary>
        protected virtual void OnEditorKeyDown(KeyEventArgs e)
        {
        }

        /// <summary>Focusing the editor focuses the hosted control.</summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Controls.Count > 0)
            {
                Controls[0].Focus();
            }
        }

        #endregion
    }
}
