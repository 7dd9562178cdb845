// Stand-in for Aspose.Cells (paid library, not to be used): the sheets of a workbook, through NPOI.
using NPOI.SS.UserModel;

namespace Aspose.Cells
{
    /// <summary>
    /// The sheets of a workbook, by position.
    /// </summary>
    public class WorksheetCollection
    {
        private readonly IWorkbook _Workbook;

        internal WorksheetCollection(IWorkbook workbook)
        {
            _Workbook = workbook;
        }

        /// <summary>
        /// The sheet at the zero-based position.
        /// </summary>
        public Worksheet this[int index]
        {
            get { return new Worksheet(_Workbook.GetSheetAt(index)); }
        }
    }
}
