using System;
using System.Drawing;
using System.Windows.Forms;

namespace Torvoza.Eip
{
    /// <summary>
    /// Asks which sheet of the workbook to read (SheetName, "Sheet1" by default). The caller
    /// opens the workbook after this dialog, so the name is typed or picked from the usual ones.
    /// </summary>
    public class SelectExcelSheetForm : Form
    {
        private readonly ComboBox _Sheet;
        private string _SheetName = "Sheet1";

        public SelectExcelSheetForm()
        {
            PickerDialog.Setup(this, "SelectExcelSheetForm", "选择工作表");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(300, 90);

            Label label = new Label();
            label.Text = "工作表:";
            label.AutoSize = true;
            label.Location = new Point(12, 17);
            _Sheet = new ComboBox();
            _Sheet.Name = "cboSheet";
            _Sheet.DropDownStyle = ComboBoxStyle.DropDown;
            _Sheet.Items.AddRange(new object[] { "Sheet1", "Sheet2", "Sheet3" });
            _Sheet.Text = _SheetName;
            _Sheet.Location = new Point(70, 13);
            _Sheet.Width = 210;

            Button ok;
            Button cancel;
            PickerDialog.CreateOkCancel(out ok, out cancel);
            ok.Location = new Point(124, 52);
            cancel.Location = new Point(205, 52);
            Controls.Add(label);
            Controls.Add(_Sheet);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// The chosen sheet's name.
        /// </summary>
        public string SheetName
        {
            get { return _SheetName; }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                if (_Sheet.Text.Trim() == "")
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("请输入工作表名称！", "提示");
                    e.Cancel = true;
                    return;
                }
                _SheetName = _Sheet.Text.Trim();
            }
            base.OnFormClosing(e);
        }
    }
}
