#region

using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    /// Command for setting apply compensations to compensations.
    /// </summary>
    public class ApplyCompensationsCommand : AbstractWriteCommand, IApplyCompensationsCommand
    {
        #region Private constants

        /// <summary>
        /// Mask to reset compensations configuration.
        /// </summary>
        private const ushort UnitMask = 0xFF0F;

        #endregion

        #region API

        /// <summary>
        /// Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        /// <param name="parameter">Parameter to check activation of apply compensations for.</param>
        /// <param name="compensation">Compensatitions to apply.</param>
        /// <param name="configuration">Current configuration bitfield.</param>
        public void Encode(byte sensorAddress, Parameter parameter, Compensation compensation, ushort configuration)
        {
            // Clears bits 4-7 and adds the compensation flags. The sum only equals a bitwise OR
            // when compensation uses only those bits. Example: 0x1234 and 0x30 give 0x1230.
            var apply = (ushort)((configuration & UnitMask) + (int)compensation);

            // The whole configuration word is written back, so the bits outside the mask keep the
            // values passed in.
            CommandBytes = CreateWriteCommandCode(sensorAddress, MemoryMapping.GetConfiguration(parameter), apply.GetReversedBytes());
        }

        #endregion

        #region Override AbstractWriteCommand members

        /// <summary>
        /// Command is writing only byte onto the bus.
        /// </summary>
        protected override ushort BytesToWrite
        {
            get
            {
                return 2;
            }
        }

        #endregion
    }
}
