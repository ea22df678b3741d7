namespace Ralvavik.Common
{
    /// <summary>
    /// Communication protocol; the name gives the protocol assembly's name.
    /// </summary>
    public enum Protocol
    {
        Modbus,
    }
}
