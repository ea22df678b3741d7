namespace Ralvavik.Common
{
    /// <summary>
    /// Severity of an error or a log entry.
    /// </summary>
    public enum Severity
    {
        Information,
        Negligible,
        Warning,
        Error,
        Serious,
        Critical,
        CriticalError = Critical,
    }
}
