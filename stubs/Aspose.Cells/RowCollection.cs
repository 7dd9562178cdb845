// Stand-in for Aspose.Cells (paid library, not to be used): the rows of a sheet, through NPOI.
using NPOI.SS.UserModel;

namespace Aspose.Cells
{
    /// <summary>
    /// The rows of a sheet.
    /// </summary>
    public class RowCollection
    {
        private readonly ISheet _Sheet;

        internal RowCollection(ISheet sheet)
        {
            _Sheet = sheet;
        }

        /// <summary>
        /// The number of rows from the first sheet row up to the last one that holds anything
        /// (0 for an empty sheet).
        /// </summary>
        public int Count
        {
            get { return _Sheet.PhysicalNumberOfRows == 0 ? 0 : _Sheet.LastRowNum + 1; }
        }
    }
}
