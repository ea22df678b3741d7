#region

using System;
using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    /// Take measure command.
    /// </summary>
    public class TakeMeasureCommand : AbstractWriteCommand, ITakeMeasureCommand
    {
        /// <summary>
        /// Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        /// <param name="parameter">Parameter to measure.</param>
        public void Encode(byte sensorAddress, Parameter parameter)
        {
            // One bit per parameter, so parameter 3 sends 0x0008. Parameter values of 16 or more
            // fall outside a 16-bit register.
            var message = (ushort)Math.Pow(2, (int)parameter);
            
            CommandBytes = CreateWriteCommandCode(sensorAddress, MemoryMapping.TakeMeasureInstruction, message.GetReversedBytes());
        }

        #region Override AbstractWriteCommand members

        /// <summary>
        /// Command is writing only byte onto the bus.
        /// </summary>
        protected override ushort BytesToWrite
        {
            get
            {
                // One 16-bit register.
                return 2;
            }
        }

        #endregion
    }
};
