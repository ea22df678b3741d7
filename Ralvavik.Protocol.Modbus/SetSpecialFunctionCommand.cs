#region

using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to set a special function,
    /// </summary>
    public class SetSpecialFunctionCommand : AbstractWriteCommand, ISetSpecialFunctionCommand
    {
        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        /// <param name="function">Function to use for special function command.</param>
        public void Encode(byte sensorAddress, byte function)
        {
            // Function is added to 0x8101, so function 2 sends 0x8103. The sum wraps above 0xFFFF
            // only for values that byte cannot hold.
            var message = (ushort) (0x8101 + function);

            CommandBytes = CreateWriteCommandCode(sensorAddress, MemoryMapping.SpecialFunctionInstruction, message.GetReversedBytes());
        }

        #region Override AbstractWriteCommand members

        /// <summary>
        ///     Command is writing only byte onto the bus.
        /// </summary>
        protected override ushort BytesToWrite
        {
            get { return 2; }
        }

        #endregion
    };
}
