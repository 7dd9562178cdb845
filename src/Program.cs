using System;

namespace RentaNor
{
    /// <summary>
    /// Static holder for the process entry point, marked STAThread as Windows Forms requires.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
        }
    }
}
