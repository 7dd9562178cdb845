// Stand-in for DevExpress DevExpress.XtraLayout.Utils (paid control suite, not served by any registry): the padding of a layout group.

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>Space inside a layout group, in pixels.</summary>
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; private set; }

        public int Right { get; private set; }

        public int Top { get; private set; }

        public int Bottom { get; private set; }
    }
}
