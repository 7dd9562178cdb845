// Stand-in for Aspose.Cells (paid library, not to be used): the workbook, opened through NPOI.
using System.IO;
using NPOI.SS.UserModel;

namespace Aspose.Cells
{
    /// <summary>
    /// A workbook read from an .xls or .xlsx file.
    /// </summary>
    public class Workbook
    {
        private readonly WorksheetCollection _Worksheets;

        /// <summary>
        /// Opens the file read-only and loads it whole.
        /// </summary>
        public Workbook(string fileName)
        {
            IWorkbook workbook;
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                workbook = WorkbookFactory.Create(fs);
            }
            _Worksheets = new WorksheetCollection(workbook);
        }

        /// <summary>
        /// The sheets of the workbook.
        /// </summary>
        public WorksheetCollection Worksheets
        {
            get { return _Worksheets; }
        }
    }
}
