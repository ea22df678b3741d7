#region

using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to set a reference value of the temporary calibration.
    /// </summary>
    public class SetReferenceCommand : AbstractWriteCommand, ISetReferenceCommand
    {
        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        /// <param name="reference">Reference to set.</param>
        /// <param name="value">Value of the reference.</param>
        public void Encode(byte sensorAddress, Reference reference, float value)
        {
            // The float is sent as 4 bytes, two registers.
            CommandBytes = CreateWriteCommandCode(sensorAddress, MemoryMapping.GetReference(reference), value.GetReversedBytes());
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
