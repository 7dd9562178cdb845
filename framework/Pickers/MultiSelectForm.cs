using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Torvoza.Controls;

namespace Dorvitec.Common
{
    /// <summary>
    /// Dialog that lists a table's rows with a tick column and returns the ticked rows.
    /// </summary>
    public class MultiSelectForm : Form
    {
        private readonly DataTable _DataSource;
        private readonly CheckListGrid _Grid;
        private bool _IsCheckSelectRecord = true;
        private string _FieldListStrings = "";
        private string _FieldCaptionListStrings = "";
        private DataTable _SelectedRecord;
        private string _Key = "";
        private DataTable _ReturnValue;

        /// <summary>
        /// Lists the rows of dataSource (null: an empty list).
        /// </summary>
        public MultiSelectForm(DataTable dataSource)
        {
            _DataSource = dataSource;
            Torvoza.Eip.PickerDialog.Setup(this, "MultiSelectForm", "选择");
            Size = new Size(420, 420);

            _Grid = new CheckListGrid();
            _Grid.Name = "gridSelect";

            Controls.Add(_Grid);
            Torvoza.Eip.PickerDialog.AddOkCancelPanel(this, true);
        }

        #region 属性

        /// <summary>
        /// OK needs at least one ticked row (default true).
        /// </summary>
        public bool IsCheckSelectRecord
        {
            get { return _IsCheckSelectRecord; }
            set { _IsCheckSelectRecord = value; }
        }

        /// <summary>
        /// Comma-separated fields to show, "Select" being the tick column (e.g. "Select,Year").
        /// </summary>
        public string FieldListStrings
        {
            get { return _FieldListStrings; }
            set { _FieldListStrings = value ?? ""; }
        }

        /// <summary>
        /// Comma-separated captions, by position with FieldListStrings (e.g. "选择,年份").
        /// </summary>
        public string FieldCaptionListStrings
        {
            get { return _FieldCaptionListStrings; }
            set { _FieldCaptionListStrings = value ?? ""; }
        }

        /// <summary>
        /// Rows chosen before; the list rows with the same Key value start ticked.
        /// </summary>
        public DataTable SelectedRecord
        {
            get { return _SelectedRecord; }
            set { _SelectedRecord = value; }
        }

        /// <summary>
        /// Field that matches SelectedRecord rows to list rows.
        /// </summary>
        public string Key
        {
            get { return _Key; }
            set { _Key = value ?? ""; }
        }

        /// <summary>
        /// After OK: the ticked rows, with the columns of the data source.
        /// </summary>
        public DataTable ReturnValue
        {
            get { return _ReturnValue; }
            set { _ReturnValue = value; }
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string[] fields = _FieldListStrings.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] captions = _FieldCaptionListStrings.Split(',');
            List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < fields.Length; i++)
            {
                string caption = i < captions.Length && captions[i].Trim() != "" ? captions[i].Trim() : fields[i].Trim();
                pairs.Add(new KeyValuePair<string, string>(fields[i].Trim(), caption));
            }
            string[] keys = _Key.Trim() == "" ? null : new string[] { _Key.Trim() };
            _Grid.Bind(_DataSource, pairs, keys, _SelectedRecord);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                DataTable ticked = _Grid.GetTicked();
                if (_IsCheckSelectRecord && ticked.Rows.Count == 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("请至少选择一条记录！", "提示");
                    e.Cancel = true;
                    return;
                }
                _ReturnValue = ticked;
            }
            base.OnFormClosing(e);
        }
    }
}
