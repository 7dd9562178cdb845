/*
 * Edits a promotion bill header and binds five date-rule tables that the caller owns, changing
 * them in place rather than copying them. Each DataSource setter stores the table reference and
 * refreshes its display box. The year, month, day and week pickers rewrite their table through a
 * multi-select dialog, and every edit of the time box is parsed straight back into the time table.
 * The picker for a table does nothing until that table has been assigned, because SelectValues
 * returns false for a null target. Reset clears the fields and the rows of the bound tables, then
 * reassigns each table so its display box is refreshed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Dorvitec.Common;
using Dorvitec.Windows;

namespace RentaNor
{
    /// <summary>
    /// 促销单头：单号、类型、日期、优先级、商场额折扣、排他、描述、备注，以及按年月日星期时段的促销日期。
    /// 日期表（SPromoExYear/Month/Day/Week/Time）由单据的 DataSet 传入，就地修改。
    /// </summary>
    public partial class PromoMainInfo : UserControlDorvitec
    {
        #region 变量

        /// <summary>
        /// These hold the caller's tables by reference, so row changes made here show up in the
        /// caller's DataSet without any copy-back step.
        /// </summary>
        private DataTable _YearDataSource;
        private DataTable _MonthDataSource;
        private DataTable _DayDataSource;
        private DataTable _WeekDataSource;
        private DataTable _TimeDataSource;
        // True while the time box is filled from the table, so that its TextChanged does not write back.
        private bool _ShowingTime = false;

        /// <summary>
        /// Looked up as WeekNames[week - 1], so stored Week values 1 to 7 map to Monday through
        /// Sunday.
        /// </summary>
        private static readonly string[] WeekNames = { "星期一", "星期二", "星期三", "星期四", "星期五", "星期六", "星期日" };

        #endregion

        #region 类构造

        public PromoMainInfo()
        {
            InitializeComponent();
        }

        #endregion

        #region 属性

        public string SPromoID
        {
            get { return txtSPromoID.Text; }
            set { txtSPromoID.Text = value; }
        }

        /// <summary>
        /// 促销类型（显示名称）
        /// </summary>
        public string SPromoExTypeID
        {
            get { return txtSPromoExTypeID.Text; }
            set { txtSPromoExTypeID.Text = value; }
        }

        public string Description
        {
            get { return txtDescription.Text; }
            set { txtDescription.Text = value; }
        }

        public string Manual_ID
        {
            get { return txtManual_ID.Text; }
            set { txtManual_ID.Text = value; }
        }

        public string Remark
        {
            get { return txtRemark.Text; }
            set { txtRemark.Text = value; }
        }

        public string Priority
        {
            // Only Priority is trimmed on read; the other text properties return the box text as
            // typed.
            get { return txtPriority.Text.Trim(); }
            set { txtPriority.Text = value; }
        }

        public DateTime SPromo_Date
        {
            get { return dteSPromo_Date.DateTime; }
            set { dteSPromo_Date.DateTime = value; }
        }

        public DateTime TakeEffectDate
        {
            get { return dteTakeEffectDate.DateTime; }
            set { dteTakeEffectDate.DateTime = value; }
        }

        public DateTime LapseDate
        {
            get { return dteLapseDate.DateTime; }
            set { dteLapseDate.DateTime = value; }
        }

        /// <summary>
        /// 商场额计算折扣；不是数字时为 0（保存检查会拒绝）
        /// </summary>
        public decimal BalanceDiscount
        {
            get
            {
                decimal value;
                // For example, "0.85" reads as 0.85, while "" or "abc" reads as 0.
                return decimal.TryParse(txtBalanceDiscount.Text.Trim(), out value) ? value : 0;
            }
            set { txtBalanceDiscount.Text = value.ToString(); }
        }

        public bool Exclusive
        {
            get { return chkExclusive.Checked; }
            set { chkExclusive.Checked = value; }
        }

        /// <summary>
        /// 1 = 按日期范围，2 = 按指定的年、月、日
        /// </summary>
        public int SpDateType
        {
            // The radio index is zero-based and the stored type is one-based. Index 1 maps to 2,
            // and any other index, including -1 when nothing is selected, maps to 1. The setter
            // sends 2 to index 1 and every other value to index 0.
            get { return rgSpDateType.SelectedIndex == 1 ? 2 : 1; }
            set { rgSpDateType.SelectedIndex = value == 2 ? 1 : 0; }
        }

        public DataTable YearDataSource
        {
            get { return _YearDataSource; }
            set
            {
                _YearDataSource = value;
                // JoinValues returns "" for a null table or one without the column, so an unbound
                // table shows an empty box.
                bteYear.Text = JoinValues(value, "Year");
            }
        }

        public DataTable MonthDataSource
        {
            get { return _MonthDataSource; }
            set
            {
                _MonthDataSource = value;
                bteMonth.Text = JoinValues(value, "Month");
            }
        }

        public DataTable DayDataSource
        {
            get { return _DayDataSource; }
            set
            {
                _DayDataSource = value;
                bteDay.Text = JoinValues(value, "Day");
            }
        }

        public DataTable WeekDataSource
        {
            get { return _WeekDataSource; }
            set
            {
                _WeekDataSource = value;
                bteWeek.Text = JoinValues(value, "Week");
            }
        }

        /// <summary>
        /// 时段表（BeginTime, EndTime），在时段框中写作 "09:00-12:00,14:00-18:00"
        /// </summary>
        public DataTable TimeDataSource
        {
            get { return _TimeDataSource; }
            set
            {
                _TimeDataSource = value;
                // ShowTime raises the guard flag, so filling the box here does not trigger a
                // rebuild of the table that was just read.
                ShowTime();
            }
        }

        #endregion

        #region 清除

        /// <summary>
        /// 新单的初始值：日期为今天，商场额折扣 1，按日期范围，已绑定的日期表清空
        /// </summary>
        public void Reset()
        {
            SPromoID = "";
            SPromoExTypeID = "";
            Description = "";
            Manual_ID = "";
            Remark = "";
            Priority = "";
            SPromo_Date = DateTime.Today;
            TakeEffectDate = DateTime.Today;
            LapseDate = DateTime.Today;
            BalanceDiscount = 1;
            Exclusive = false;
            SpDateType = 1;
            // Only the current references are collected; tables that were never assigned are null
            // and are skipped.
            DataTable[] tables = { _YearDataSource, _MonthDataSource, _DayDataSource, _WeekDataSource, _TimeDataSource };
            foreach (DataTable dt in tables)
            {
                if (dt != null)
                {
                    dt.Rows.Clear();
                }
            }
            // Assigning each table to itself runs its setter again, which redraws the box text
            // from the now-empty rows.
            YearDataSource = _YearDataSource;
            MonthDataSource = _MonthDataSource;
            DayDataSource = _DayDataSource;
            WeekDataSource = _WeekDataSource;
            TimeDataSource = _TimeDataSource;
        }

        #endregion

        #region 年月日星期选择

        private void bteYear_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            DataTable source = NewChoiceTable("Year");
            // Offers seven years, running from the previous year to five years ahead.
            for (int year = DateTime.Today.Year - 1; year <= DateTime.Today.Year + 5; year++)
            {
                source.Rows.Add(year.ToString());
            }
            if (SelectValues(source, _YearDataSource, "Year", "年份"))
            {
                YearDataSource = _YearDataSource;
            }
        }

        private void bteMonth_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            DataTable source = NewChoiceTable("Month");
            for (int month = 1; month <= 12; month++)
            {
                source.Rows.Add(month.ToString());
            }
            if (SelectValues(source, _MonthDataSource, "Month", "月份"))
            {
                MonthDataSource = _MonthDataSource;
            }
        }

        private void bteDay_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            DataTable source = NewChoiceTable("Day");
            // All 31 days are offered whatever the month, because no single month is tied to this
            // list.
            for (int day = 1; day <= 31; day++)
            {
                source.Rows.Add(day.ToString());
            }
            if (SelectValues(source, _DayDataSource, "Day", "日期"))
            {
                DayDataSource = _DayDataSource;
            }
        }

        private void bteWeek_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            DataTable source = NewChoiceTable("Week");
            // WeekName exists only for display in the dialog; SelectValues copies back just the
            // key column, Week.
            source.Columns.Add("WeekName", typeof(string));
            for (int week = 1; week <= 7; week++)
            {
                source.Rows.Add(week.ToString(), WeekNames[week - 1]);
            }
            if (SelectValues(source, _WeekDataSource, "Week,WeekName", "星期,名称"))
            {
                WeekDataSource = _WeekDataSource;
            }
        }

        private static DataTable NewChoiceTable(string key)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(key, typeof(string));
            return dt;
        }

        /// <summary>
        /// 在多选窗口中选择，确定后把所选值写入 target（就地）。fields 的第一项是键列。
        /// </summary>
        private bool SelectValues(DataTable source, DataTable target, string fields, string captions)
        {
            // Returning false makes the caller skip its refresh, so an unbound picker silently
            // does nothing.
            if (target == null)
            {
                return false;
            }
            // The first name in the comma list is the key, for example "Week" from
            // "Week,WeekName".
            string key = fields.Split(',')[0];
            MultiSelectForm dlg = new MultiSelectForm(source);
            dlg.IsCheckSelectRecord = false;
            // A Select column comes first in the dialog's field list, and the captions carry a
            // matching "选择" entry so the two lists stay aligned.
            dlg.FieldListStrings = "Select," + fields;
            dlg.FieldCaptionListStrings = "选择," + captions;
            dlg.Text = "选择" + captions.Split(',')[0];
            // The current rows are handed to the dialog together with the key column used to match
            // them.
            dlg.SelectedRecord = target;
            dlg.Key = key;
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            // This point is reached only after OK, so cancelling leaves the table unchanged. After
            // OK the rows are replaced wholesale, and a null ReturnValue leaves the table empty
            // while still returning true.
            target.Rows.Clear();
            if (dlg.ReturnValue != null)
            {
                foreach (DataRow returnRow in dlg.ReturnValue.Rows)
                {
                    DataRow row = target.NewRow();
                    SetBillID(row);
                    // Only the key value is copied, as a string, so any other columns of the
                    // target stay at their defaults apart from SPromoID.
                    row[key] = returnRow[key].ToString();
                    target.Rows.Add(row);
                }
            }
            return true;
        }

        private void SetBillID(DataRow row)
        {
            // Tables without an SPromoID column get rows without a bill number.
            if (row.Table.Columns.Contains("SPromoID"))
            {
                row["SPromoID"] = SPromoID;
            }
        }

        private static string JoinValues(DataTable dt, string field)
        {
            if (dt == null || !dt.Columns.Contains(field))
            {
                return "";
            }
            return Utility.StringConnecter(dt, field, ",");
        }

        #endregion

        #region 时段

        private void ShowTime()
        {
            string text = "";
            if (_TimeDataSource != null)
            {
                foreach (DataRow row in _TimeDataSource.Rows)
                {
                    // Two rows, 09:00/12:00 and 14:00/18:00, build "09:00-12:00" and then append
                    // ",14:00-18:00". The comma is added only when text is already non-empty.
                    text += (text == "" ? "" : ",") + row["BeginTime"] + "-" + row["EndTime"];
                }
            }
            _ShowingTime = true;
            txtTime.Text = text;
            _ShowingTime = false;
        }

        /// <summary>
        /// 时段框的内容写回时段表：逗号分隔的 "开始-结束"
        /// </summary>
        private void txtTime_TextChanged(object sender, EventArgs e)
        {
            if (_ShowingTime || _TimeDataSource == null)
            {
                return;
            }
            // Every text change rebuilds the whole table from the full box text, so partial typing
            // produces partial rows in between.
            _TimeDataSource.Rows.Clear();
            // Both the ASCII comma and the full-width comma separate entries, and empty pieces are
            // dropped, so "09:00-12:00,," yields one row.
            foreach (string part in txtTime.Text.Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // A part with no hyphen gets an EndTime of "". Pieces after the second are
                // ignored, so "9-10-11" gives BeginTime "9" and EndTime "10". The time format is
                // not checked.
                string[] times = part.Split('-');
                DataRow row = _TimeDataSource.NewRow();
                SetBillID(row);
                row["BeginTime"] = times[0].Trim();
                row["EndTime"] = times.Length > 1 ? times[1].Trim() : "";
                _TimeDataSource.Rows.Add(row);
            }
        }

        #endregion
    }
}
