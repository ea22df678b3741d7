#region

using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to set the range of a parameter.
    /// </summary>
    public class SetRangeCommand : AbstractWriteCommand, ISetRangeCommand
    {
        #region Private constants

        /// <summary>
        ///     Mask to reset range configuration.
        /// </summary>
        private const ushort UnitMask = 0xF8FF;

        #endregion

        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        /// <param name="parameter">Parameter to set the range of.</param>
        /// <param name="range">Range to use.</param>
        /// <param name="configuration">Current configuration bitfield.</param>
        public void Encode(byte sensorAddress, Parameter parameter, Range range, ushort configuration)
        {
            // Clears bits 8-10 and puts the range there, as Calibration.GetRange reads it.
            var apply = (ushort) ((configuration & UnitMask) | ((int) range << 8));

            // The whole configuration word is written back.
            CommandBytes = CreateWriteCommandCode(sensorAddress, MemoryMapping.GetConfiguration(parameter), apply.GetReversedBytes());
        }

        #region Override AbstractWriteCommand members

        /// <summary>
        ///     Bytes written onto the bus.
        /// </summary>
        protected override ushort BytesToWrite
        {
            get { return 2; }
        }

        #endregion
    };
}
