// Stand-in for Aspose.Cells (paid library, not to be used): one sheet, through NPOI.
using NPOI.SS.UserModel;

namespace Aspose.Cells
{
    /// <summary>
    /// One sheet of a workbook.
    /// </summary>
    public class Worksheet
    {
        private readonly Cells _Cells;

        internal Worksheet(ISheet sheet)
        {
            _Cells = new Cells(sheet);
        }

        /// <summary>
        /// The cells of the sheet.
        /// </summary>
        public Cells Cells
        {
            get { return _Cells; }
        }
    }
}
