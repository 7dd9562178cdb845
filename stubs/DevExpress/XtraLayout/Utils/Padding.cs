// Stand-in for DevExpress DevExpress.XtraLayout.Utils (paid control suite, not served by any registry): the padding of a layout group.

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>Space inside a layout group, in pixels.</summary>
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom)
        {
            this.left = left;
            this.right = right;
            this.top = top;
            this.bottom = bottom;
        }

        private readonly int left;
        private readonly int right;
        private readonly int top;
        private readonly int bottom;
    }
}
