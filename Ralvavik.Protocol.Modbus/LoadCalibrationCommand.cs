#region

using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to load a level as the current calibration of a parameter.
    /// </summary>
    public class LoadCalibrationCommand : AbstractWriteCommand, ILoadCalibrationCommand
    {
        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        /// <param name="level">Level to load.</param>
        /// <param name="parameter">Parameter to load the level for.</param>
        public void Encode(byte sensorAddress, Level level, Parameter parameter)
        {
            // One register per parameter holding the level to load.
            CommandBytes = CreateWriteCommandCode(sensorAddress, MemoryMapping.LoadCalibration(parameter), ((ushort) level).GetReversedBytes());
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
