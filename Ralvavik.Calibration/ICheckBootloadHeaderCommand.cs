using System.Collections.Generic;
using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command sending the firmware header to a sensor.
    /// </summary>
    public interface ICheckBootloadHeaderCommand : ICommand
    {
        /// <summary>
        /// Encode the header lines.
        /// </summary>
        void Encode(byte sensorAddress, IEnumerable<string> headerLines);
    }
}
