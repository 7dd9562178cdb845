using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Torvoza.Controls
{
    /// <summary>
    /// Button edit whose button opens a multi-select list of SelectProperties.DataSource (with the
    /// filter controls of FormMultiSelect on top); the text shows the chosen keys.
    /// </summary>
    public class ButtonEditMultiSelect : ButtonEdit
    {
        private readonly MultiSelectProperties _SelectProperties = new MultiSelectProperties();
        private readonly FormMultiSelect _FormMultiSelect;
        private string _Caption = "";

        public ButtonEditMultiSelect()
        {
            _FormMultiSelect = new FormMultiSelect(_SelectProperties);
        }

        /// <summary>
        /// Title of the dialog.
        /// </summary>
        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value ?? ""; }
        }

        /// <summary>
        /// What is offered and what is chosen.
        /// </summary>
        public MultiSelectProperties SelectProperties
        {
            get { return _SelectProperties; }
        }

        /// <summary>
        /// The dialog the button opens.
        /// </summary>
        public FormMultiSelect FormMultiSelect
        {
            get { return _FormMultiSelect; }
        }

        /// <summary>
        /// Shows the chosen keys as the text.
        /// </summary>
        public void ResetDisplayText()
        {
            Text = _SelectProperties.GetDisplayText();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _FormMultiSelect.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnButtonClick(ButtonPressedEventArgs e)
        {
            base.OnButtonClick(e);
            _FormMultiSelect.Text = _Caption == "" ? "选择" : _Caption;
            if (_FormMultiSelect.ShowDialog(FindForm()) == DialogResult.OK)
            {
                ResetDisplayText();
            }
        }
    }

    /// <summary>
    /// Button edit whose button opens a tick list of a small table (grades, sexes ...).
    /// </summary>
    public class ButtonEditCheckedMultiSelect : ButtonEdit
    {
        private readonly CheckedMultiSelectProperties _SelectProperties = new CheckedMultiSelectProperties();
        private FormMultiSelect _Form;
        private string _Caption = "";

        /// <summary>
        /// Title of the dialog.
        /// </summary>
        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value ?? ""; }
        }

        /// <summary>
        /// What is offered, its captions and what is chosen.
        /// </summary>
        public CheckedMultiSelectProperties SelectProperties
        {
            get { return _SelectProperties; }
        }

        /// <summary>
        /// Makes a new dialog for the list.
        /// </summary>
        public void NewMultiFrom()
        {
            if (_Form != null)
            {
                _Form.Dispose();
            }
            _Form = new FormMultiSelect(_SelectProperties);
        }

        /// <summary>
        /// Shows the chosen keys as the text.
        /// </summary>
        public void ResetDisplayText()
        {
            Text = _SelectProperties.GetDisplayText();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _Form != null)
            {
                _Form.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnButtonClick(ButtonPressedEventArgs e)
        {
            base.OnButtonClick(e);
            if (_Form == null || _Form.IsDisposed)
            {
                NewMultiFrom();
            }
            _Form.Text = _Caption == "" ? "选择" : _Caption;
            if (_Form.ShowDialog(FindForm()) == DialogResult.OK)
            {
                ResetDisplayText();
            }
        }
    }
}
