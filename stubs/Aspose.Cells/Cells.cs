// Stand-in for Aspose.Cells (paid library, not to be used): the cells of a sheet and their export
// to a DataTable, read through NPOI.
using System;
using System.Data;
using System.Globalization;
using NPOI.SS.UserModel;

namespace Aspose.Cells
{
    /// <summary>
    /// The cells of a sheet.
    /// </summary>
    public class Cells
    {
        private readonly ISheet _Sheet;
        private readonly RowCollection _Rows;

        internal Cells(ISheet sheet)
        {
            _Sheet = sheet;
            _Rows = new RowCollection(sheet);
        }

        /// <summary>
        /// The rows of the sheet.
        /// </summary>
        public RowCollection Rows
        {
            get { return _Rows; }
        }

        /// <summary>
        /// Zero-based index of the last column that holds a cell in any row (-1 for an empty sheet).
        /// </summary>
        public int MaxColumn
        {
            get
            {
                int max = -1;
                for (int i = 0; i <= _Sheet.LastRowNum; i++)
                {
                    IRow row = _Sheet.GetRow(i);
                    if (row != null && row.LastCellNum - 1 > max)
                    {
                        max = row.LastCellNum - 1;
                    }
                }
                return max;
            }
        }

        /// <summary>
        /// Copies a block of cells into a new table. With exportColumnName the block's first row
        /// gives the column names and the rows after it the data; otherwise the columns are named
        /// Column1, Column2 ... Every column holds text (numbers as they read, e.g. "79.5").
        /// </summary>
        public DataTable ExportDataTable(int firstRow, int firstColumn, int totalRows, int totalColumns, bool exportColumnName)
        {
            DataTable dt = new DataTable();
            int dataRow = firstRow;
            for (int c = 0; c < totalColumns; c++)
            {
                string name = "";
                if (exportColumnName)
                {
                    name = CellText(firstRow, firstColumn + c).Trim();
                }
                if (name == "" || dt.Columns.Contains(name))
                {
                    name = "Column" + (c + 1);
                }
                dt.Columns.Add(name, typeof(string));
            }
            if (exportColumnName)
            {
                dataRow = firstRow + 1;
            }
            for (int r = dataRow; r < firstRow + totalRows; r++)
            {
                DataRow dr = dt.NewRow();
                for (int c = 0; c < totalColumns; c++)
                {
                    ICell cell = GetCell(r, firstColumn + c);
                    if (cell != null)
                    {
                        dr[c] = CellText(r, firstColumn + c);
                    }
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        private ICell GetCell(int row, int column)
        {
            IRow sheetRow = _Sheet.GetRow(row);
            if (sheetRow == null)
            {
                return null;
            }
            ICell cell = sheetRow.GetCell(column);
            if (cell == null || cell.CellType == CellType.Blank)
            {
                return null;
            }
            return cell;
        }

        private string CellText(int row, int column)
        {
            ICell cell = GetCell(row, column);
            if (cell == null)
            {
                return "";
            }
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell))
                    {
                        return cell.DateCellValue.ToString();
                    }
                    return cell.NumericCellValue.ToString(CultureInfo.InvariantCulture);
                case CellType.Boolean:
                    return cell.BooleanCellValue ? "True" : "False";
                case CellType.String:
                    return cell.StringCellValue;
                default:
                    return "";
            }
        }
    }
}
