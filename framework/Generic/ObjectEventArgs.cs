using System;

namespace Dorvitec.Generic
{
    /// <summary>
    /// Event data carrying one object, such as the bill number handed to a work area's Display.
    /// </summary>
    public class ObjectEventArgs : EventArgs
    {
        /// <summary>
        /// The object carried.
        /// </summary>
        public object ObjectDorvitec { get; set; }
    }
}
