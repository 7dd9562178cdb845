using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;

namespace Torvoza.Eip
{
    /// <summary>
    /// Reads the cells of an .xls/.xlsx sheet as text, through NPOI.
    /// </summary>
    internal static class ExcelSheetReader
    {
        /// <summary>
        /// Rows of the first sheet, each as the texts of its cells (as Excel shows them); a missing
        /// row gives an empty array.
        /// </summary>
        internal static List<string[]> ReadFirstSheet(string fileName)
        {
            List<string[]> rows = new List<string[]>();
            IWorkbook workbook;
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                workbook = WorkbookFactory.Create(fs);
            }
            if (workbook.NumberOfSheets == 0)
            {
                return rows;
            }
            ISheet sheet = workbook.GetSheetAt(0);
            DataFormatter formatter = new DataFormatter();
            IFormulaEvaluator evaluator = workbook.GetCreationHelper().CreateFormulaEvaluator();
            for (int i = 0; i <= sheet.LastRowNum; i++)
            {
                IRow row = sheet.GetRow(i);
                if (row == null || row.LastCellNum <= 0)
                {
                    rows.Add(new string[0]);
                    continue;
                }
                string[] cells = new string[row.LastCellNum];
                for (int c = 0; c < cells.Length; c++)
                {
                    ICell cell = row.GetCell(c);
                    cells[c] = cell == null ? "" : formatter.FormatCellValue(cell, evaluator).Trim();
                }
                rows.Add(cells);
            }
            return rows;
        }

        /// <summary>
        /// Rows of a text file (tab or comma between fields).
        /// </summary>
        internal static List<string[]> ReadTextFile(string fileName)
        {
            List<string[]> rows = new List<string[]>();
            foreach (string line in File.ReadAllLines(fileName))
            {
                string[] cells = line.Split(new char[] { '\t', ',' });
                for (int c = 0; c < cells.Length; c++)
                {
                    cells[c] = cells[c].Trim();
                }
                rows.Add(cells);
            }
            return rows;
        }

        /// <summary>
        /// Rows of the file: Excel for .xls/.xlsx, text otherwise.
        /// </summary>
        internal static List<string[]> ReadFile(string fileName)
        {
            string extension = Path.GetExtension(fileName).ToLowerInvariant();
            if (extension == ".xls" || extension == ".xlsx")
            {
                return ReadFirstSheet(fileName);
            }
            return ReadTextFile(fileName);
        }
    }
}
