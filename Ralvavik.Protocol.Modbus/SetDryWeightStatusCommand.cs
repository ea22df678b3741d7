#region

using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to set the dry weight status of a parameter.
    /// </summary>
    public class SetDryWeightStatusCommand : AbstractWriteCommand, ISetDryWeightStatusCommand
    {
        #region Private constants

        /// <summary>
        ///     Mask to reset dry weight configuration.
        /// </summary>
        private const ushort UnitMask = 0xC7FF;

        #endregion

        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        /// <param name="parameter">Parameter to set the status of.</param>
        /// <param name="dryWeightStatus">Status to set.</param>
        /// <param name="configuration">Current configuration bitfield.</param>
        public void Encode(byte sensorAddress, Parameter parameter, DryWeightStatus dryWeightStatus, ushort configuration)
        {
            // Clears bits 11-13 and puts the status there.
            var apply = (ushort) ((configuration & UnitMask) | ((int) dryWeightStatus << 11));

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
