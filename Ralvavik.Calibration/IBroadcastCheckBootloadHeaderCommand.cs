using System.Collections.Generic;
using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command sending the firmware header to every sensor.
    /// </summary>
    public interface IBroadcastCheckBootloadHeaderCommand : ICommand
    {
        /// <summary>
        /// Encode the header lines to send.
        /// </summary>
        void Encode(IEnumerable<string> lines);
    }
}
