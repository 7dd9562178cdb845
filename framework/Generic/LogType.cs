namespace Dorvitec.Generic
{
    /// <summary>
    /// Kind of an operation log entry (passed as the log's type number).
    /// </summary>
    public enum LogType : short
    {
        AdminType = 1
    }
}
