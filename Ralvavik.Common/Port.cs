namespace Ralvavik.Common
{
    /// <summary>
    /// Kind of link to the sensors: RS-485 serial port or USB.
    /// </summary>
    public enum Port
    {
        SP,
        USB,
    }
}
