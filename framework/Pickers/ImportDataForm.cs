using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Dorvitec.Windows
{
    /// <summary>
    /// Import of goods prices: reads the rows "goods number, colour, retail price (or discount)"
    /// from the first sheet of a workbook (or a text file) the user picks. A first row that is not
    /// data (its third cell is no number) is the header and is skipped.
    /// </summary>
    public class ImportDataForm : Form
    {
        private readonly TextBox _File;
        private readonly RadioButton _Price;
        private readonly RadioButton _Discount;
        private DataTable _ImportData;

        public ImportDataForm()
        {
            Torvoza.Eip.PickerDialog.Setup(this, "ImportDataForm", "导入");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(420, 130);

            Label label = new Label();
            label.Text = "文件:";
            label.AutoSize = true;
            label.Location = new Point(12, 16);
            _File = new TextBox();
            _File.Name = "txtFile";
            _File.Location = new Point(60, 12);
            _File.Width = 270;
            Button browse = new Button();
            browse.Name = "btnBrowse";
            browse.Text = "浏览...";
            browse.Location = new Point(336, 11);
            browse.Click += new EventHandler(OnBrowseClick);

            Label columns = new Label();
            columns.Text = "列: 货号, 颜色,";
            columns.AutoSize = true;
            columns.Location = new Point(12, 50);
            _Price = new RadioButton();
            _Price.Name = "rdoUnitPrice";
            _Price.Text = "零售价";
            _Price.Checked = true;
            _Price.AutoSize = true;
            _Price.Location = new Point(120, 48);
            _Discount = new RadioButton();
            _Discount.Name = "rdoDiscount";
            _Discount.Text = "折扣";
            _Discount.AutoSize = true;
            _Discount.Location = new Point(200, 48);

            Button ok;
            Button cancel;
            Torvoza.Eip.PickerDialog.CreateOkCancel(out ok, out cancel);
            ok.Location = new Point(255, 92);
            cancel.Location = new Point(336, 92);

            Controls.AddRange(new Control[] { label, _File, browse, columns, _Price, _Discount, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// After OK: Goods_No, ColorID and UnitPrice or Discount, one row per line of the file.
        /// </summary>
        public DataTable ImportData
        {
            get { return _ImportData; }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                string message = Read();
                if (message != null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(message, "提示");
                    e.Cancel = true;
                    return;
                }
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Reads the file into ImportData; returns what is wrong, or null.
        /// </summary>
        private string Read()
        {
            string fileName = _File.Text.Trim();
            if (fileName == "" || !System.IO.File.Exists(fileName))
            {
                return "请选择要导入的文件！";
            }
            List<string[]> rows;
            try
            {
                rows = Torvoza.Eip.ExcelSheetReader.ReadFile(fileName);
            }
            catch (Exception ex)
            {
                return "文件无法读取：" + ex.Message;
            }
            string valueName = _Discount.Checked ? "Discount" : "UnitPrice";
            DataTable data = new DataTable("ImportData");
            data.Columns.Add("Goods_No", typeof(string));
            data.Columns.Add("ColorID", typeof(string));
            data.Columns.Add(valueName, typeof(decimal));
            for (int i = 0; i < rows.Count; i++)
            {
                string[] cells = rows[i];
                string goodsNo = cells.Length > 0 ? cells[0] : "";
                string colorID = cells.Length > 1 ? cells[1] : "";
                string text = cells.Length > 2 ? cells[2] : "";
                if (goodsNo == "" && colorID == "" && text == "")
                {
                    continue;
                }
                decimal value;
                if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
                {
                    if (i == 0)
                    {
                        continue;
                    }
                    return "第" + (i + 1) + "行的" + (_Discount.Checked ? "折扣" : "零售价") + "无效！";
                }
                if (goodsNo == "" || colorID == "")
                {
                    return "第" + (i + 1) + "行的货号或颜色为空！";
                }
                data.Rows.Add(goodsNo, colorID, value);
            }
            if (data.Rows.Count == 0)
            {
                return "文件中没有可导入的数据！";
            }
            _ImportData = data;
            return null;
        }

        private void OnBrowseClick(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Excel文件 (*.xls,*.xlsx)|*.xls;*.xlsx|文本文件 (*.txt,*.csv)|*.txt;*.csv|所有文件 (*.*)|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    _File.Text = dialog.FileName;
                }
            }
        }
    }
}
