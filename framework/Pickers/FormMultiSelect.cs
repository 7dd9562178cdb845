using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Torvoza.Controls
{
    /// <summary>
    /// The filter controls shown above a multi-select list.
    /// </summary>
    public class FilterProperties
    {
        private readonly ArrayList _AlFilterControls = new ArrayList();

        /// <summary>
        /// Filter controls, each wrapped in a Dorvitec.Windows.DorvitecControl (its Control is shown).
        /// </summary>
        public ArrayList AlFilterControls
        {
            get { return _AlFilterControls; }
        }
    }

    /// <summary>
    /// Dialog of a multi-select button edit: the filter controls on top, the list with its tick
    /// column, OK and Cancel. OK stores the ticked rows as the edit's choice.
    /// </summary>
    public class FormMultiSelect : Form
    {
        private readonly MultiSelectProperties _Properties;
        private readonly FilterProperties _FilterProperties = new FilterProperties();
        private readonly CheckListGrid _Grid;
        private readonly FlowLayoutPanel _FilterPanel;

        internal FormMultiSelect(MultiSelectProperties properties)
        {
            _Properties = properties;
            Torvoza.Eip.PickerDialog.Setup(this, "FormMultiSelect", "选择");
            Size = new Size(520, 480);

            _Grid = new CheckListGrid();
            _Grid.Name = "gridSelect";

            _FilterPanel = new FlowLayoutPanel();
            _FilterPanel.Name = "pnlFilter";
            _FilterPanel.Dock = DockStyle.Top;
            _FilterPanel.AutoSize = true;
            _FilterPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            Controls.Add(_Grid);
            Controls.Add(_FilterPanel);
            Torvoza.Eip.PickerDialog.AddOkCancelPanel(this, false);

            _Properties.DataSourceChanged += new EventHandler(OnDataSourceChanged);
            _Properties.SelectedChanged += new EventHandler(OnSelectedChanged);
        }

        /// <summary>
        /// The filter controls shown above the list.
        /// </summary>
        public FilterProperties FilterProperties
        {
            get { return _FilterProperties; }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // The dialog is kept and shown again on every click: refresh the list each time.
            if (Visible)
            {
                foreach (object item in _FilterProperties.AlFilterControls)
                {
                    Dorvitec.Windows.DorvitecControl wrapper = item as Dorvitec.Windows.DorvitecControl;
                    Control filter = wrapper != null ? wrapper.Control : item as Control;
                    if (filter != null && filter.Parent != _FilterPanel)
                    {
                        _FilterPanel.Controls.Add(filter);
                    }
                }
                BindList(_Properties.Selected);
            }
            base.OnVisibleChanged(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                // Fix the key fields now, so the display text uses the ones the list matched on.
                _Properties.KeyFields = _Properties.KeyFields;
                _Properties.Selected = _Grid.GetTicked();
            }
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _Properties.DataSourceChanged -= new EventHandler(OnDataSourceChanged);
                _Properties.SelectedChanged -= new EventHandler(OnSelectedChanged);
            }
            base.Dispose(disposing);
        }

        private void BindList(DataTable selected)
        {
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            if (_Properties.Captions != null)
            {
                foreach (KeyValuePair<string, string> caption in _Properties.Captions)
                {
                    fields.Add(caption);
                }
            }
            _Grid.Bind(_Properties.SourceTable, fields, _Properties.KeyFields, selected);
        }

        private void OnSelectedChanged(object sender, EventArgs e)
        {
            // A choice set while the dialog is open (goods imported from a file) is shown ticked.
            if (Visible)
            {
                BindList(_Properties.Selected);
            }
        }

        private void OnDataSourceChanged(object sender, EventArgs e)
        {
            // A new list while the dialog is open keeps the rows ticked so far.
            if (Visible)
            {
                BindList(_Grid.GetTicked());
            }
        }
    }
}
