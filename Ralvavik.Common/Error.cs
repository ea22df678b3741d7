namespace Ralvavik.Common
{
    /// <summary>
    /// Category of an error.
    /// </summary>
    public enum Error
    {
        Exception,
        InvalidOperation,
        OutOfRange,
        PortError,
        Crc,
    }
}
