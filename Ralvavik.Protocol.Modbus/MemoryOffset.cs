namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     First registers of the sensors' blocks of consecutive values.
    /// </summary>
    public static class MemoryOffset
    {
        /// <summary>
        ///     The 5 user settings (16-bit signed), R/W, 5 registers.
        /// </summary>
        public const ushort UserSettingOffset = 0x0030;
    }
}
