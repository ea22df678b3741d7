/*
 * Function code bytes for read, write and identification requests.
 */
namespace Ralvavik.Protocol.Modbus
{
    public enum FunctionCode
    {
        Read = 0x3,
        Write = 0x10,
        Identification = 0x11
    }
}
