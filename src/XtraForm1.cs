/*
 * Lets the user pick years and months through multi-select dialogs and pick customers and goods
 * through selection dialogs. Each handler opens a modal dialog seeded with the previous result and
 * keeps the new result only when the dialog returns OK. Year and month picks live in each editor's
 * Tag as a DataTable. Customer and goods picks live in DataSet fields.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Dorvitec.Common;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Dorvitec.Windows;

namespace RentaNor
{
    public partial class XtraForm1 : DevExpress.XtraEditors.XtraForm
    {
        public XtraForm1()
        {
            InitializeComponent();
        }

        private void buttonEditDorvitec1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Year", typeof(string));
            DataRow dr = dt.NewRow();

            // The row is added before its value is set; the assignment still reaches it because dr
            // refers to the row already in the table.
            dt.Rows.Add(dr);
            dr["Year"] = "2011";

            dr = dt.NewRow();
            dt.Rows.Add(dr);
            dr["Year"] = "2012";

            dr = dt.NewRow();
            dt.Rows.Add(dr);
            dr["Year"] = "2013";

            Dorvitec.Common.MultiSelectForm ms = new Dorvitec.Common.MultiSelectForm(dt);
            ms.FieldListStrings = "Select,Year";
            ms.FieldCaptionListStrings = "选择,年份";
            ms.Text = "选择年份";
            // Tag is null until the first OK, so the first dialog opens with no prior selection;
            // later it receives the last ReturnValue.
            ms.SelectedRecord = (DataTable)buttonEditDorvitec1.Tag;
            ms.Key = "Year";
            // On cancel, Text and Tag keep their earlier values.
            if (ms.ShowDialog() == DialogResult.OK)
            {
                // The displayed text comes from the returned rows' Year column, with "," passed as
                // the separator.
                buttonEditDorvitec1.Text = Utility.StringConnecter(ms.ReturnValue, "Year", ",");
                buttonEditDorvitec1.Tag = ms.ReturnValue;
            }
        }

        /// <summary>
        /// Same flow as the year picker, but over the Month column, offering "1" to "3".
        /// </summary>
        private void buttonEditDorvitec2_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Month", typeof(string));
            DataRow dr = dt.NewRow();

            dt.Rows.Add(dr);
            dr["Month"] = "1";

            dr = dt.NewRow();
            dt.Rows.Add(dr);
            dr["Month"] = "2";

            dr = dt.NewRow();
            dt.Rows.Add(dr);
            dr["Month"] = "3";

            Dorvitec.Common.MultiSelectForm ms = new Dorvitec.Common.MultiSelectForm(dt);
            ms.FieldListStrings = "Select,Month";
            ms.FieldCaptionListStrings = "选择,月份";
            ms.Text = "选择月份";
            ms.SelectedRecord = (DataTable)buttonEditDorvitec2.Tag;
            ms.Key = "Month";
            if (ms.ShowDialog() == DialogResult.OK)
            {
                buttonEditDorvitec2.Text = Utility.StringConnecter(ms.ReturnValue, "Month", ",");
                buttonEditDorvitec2.Tag = ms.ReturnValue;
            }
        }

        /// <summary>
        /// Null until a customer dialog returns OK; each new dialog is handed the last result.
        /// </summary>
        private DataSet DsCustomer = null;
        private void buttonDorvitec1_Click(object sender, EventArgs e)
        {
            try
            {
                SelectCustomer sc = new SelectCustomer();
                sc.ReturnValue = DsCustomer;
                if (sc.ShowDialog() == DialogResult.OK)
                {
                    this.DsCustomer = sc.ReturnValue;
                }
            }
            catch (Exception ex)
            {
                // Any exception from creating or showing the dialog is reported in full, and
                // DsCustomer keeps its previous value.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Holds the goods result the same way DsCustomer holds the customer result.
        /// </summary>
        private DataSet DsGoods = null;
        private void buttonDorvitec2_Click(object sender, EventArgs e)
        {
            try
            {
                SelectGoods sc = new SelectGoods();
                sc.ReturnValue = DsGoods;
                if (sc.ShowDialog() == DialogResult.OK)
                {
                    this.DsGoods = sc.ReturnValue;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
