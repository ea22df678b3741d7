#region

using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to set or clear a temporary coefficient.
    /// </summary>
    public class SetTemporaryCoefficientCommand : AbstractWriteCommand, ISetTemporaryCoefficientCommand
    {
        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        /// <param name="coefficient">Coefficient to set or clear.</param>
        /// <param name="activate">True to set, false to clear.</param>
        /// <param name="temporaryCoefficients">Temporary coefficients currently in use.</param>
        public void Encode(byte sensorAddress, Coefficient coefficient, bool activate, uint temporaryCoefficients)
        {
            // One bit per coefficient; the others keep the values passed in.
            var bit = 1u << (int) coefficient;
            var coefficients = activate ? temporaryCoefficients | bit : temporaryCoefficients & ~bit;

            // The whole mask is written back, 2 registers.
            CommandBytes = CreateWriteCommandCode(sensorAddress, MemoryMapping.TemporaryCoefficients, coefficients.GetReversedBytes());
        }

        #region Override AbstractWriteCommand members

        /// <summary>
        ///     Bytes written onto the bus.
        /// </summary>
        protected override ushort BytesToWrite
        {
            get { return 4; }
        }

        #endregion
    };
}
