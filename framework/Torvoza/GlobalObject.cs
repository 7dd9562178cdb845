namespace Torvoza.Common
{
    /// <summary>
    /// Program-wide values of the Torvoza libraries; set at sign-in.
    /// </summary>
    public static class GlobalObject
    {
        /// <summary>
        /// The signed-in user's ID.
        /// </summary>
        public static string UserID { get; set; }
    }
}
