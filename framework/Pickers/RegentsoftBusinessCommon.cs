namespace Regentsoft.Eip
{
    /// <summary>
    /// The Regentsoft spelling of Torvoza.Eip.BusinessCommon, for its callers.
    /// </summary>
    public static class BusinessCommon
    {
        /// <summary>
        /// Writes an operation-log entry (see Torvoza.Eip.BusinessCommon).
        /// </summary>
        public static void RecordOperateLogData(int type, string dll, string module, string action, string billID, string memo)
        {
            Torvoza.Eip.BusinessCommon.RecordOperateLogData(type, dll, module, action, billID, memo);
        }
    }
}
