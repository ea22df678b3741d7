#region

using System;
using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command for setting cleaner state (Activated / Deactivated).
    /// </summary>
    public class SetAutoCleanCommand : AbstractWriteCommand, ISetAutoCleanCommand
    {
        #region constants

        /// <summary>
        ///     Mask to keep auto clean configuration flag.
        /// </summary>
        private const ushort UnitMask = 0xBFFF;

        #endregion

        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        /// <param name="state">State of the auto cleaner of the sensor.</param>
        /// <param name="configuration">Current configuration of the device.</param>
        public void Encode(byte sensorAddress, bool state, ushort configuration)
        {
            // Clears bit 14, then sets it from state, leaving all other bits as passed in.
            // Example: 0x0003 with true gives 0x4003.
            var apply = (ushort) (((configuration & UnitMask) + (Convert.ToInt16(state) << 14)));
            CommandBytes = CreateWriteCommandCode(sensorAddress,
                                                  MemoryMapping.GetConfiguration(Parameter.PARAMETER_Cleaner),
                                                  apply.GetReversedBytes());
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
