#region

using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to reset the coefficients of a parameter to their factory values.
    /// </summary>
    public class SetDefaultFactoryCoefficientsCommand : AbstractWriteCommand, ISetDefaultFactoryCoefficientsCommand
    {
        #region Private constants

        /// <summary>
        ///     Message to append to reset the coefficients.
        /// </summary>
        private const ushort ResetValue = 0x0001;

        #endregion

        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        /// <param name="parameter">Parameter to reset.</param>
        public void Encode(byte sensorAddress, Parameter parameter)
        {
            // Writing 1 to this register starts the reset.
            CommandBytes = CreateWriteCommandCode(sensorAddress, MemoryMapping.DefaultFactoryCoefficients(parameter), ResetValue.GetReversedBytes());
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
