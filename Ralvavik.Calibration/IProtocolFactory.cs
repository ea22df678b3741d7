using Ralvavik.Common;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// Creates the protocol object of a protocol.
    /// </summary>
    public interface IProtocolFactory
    {
        /// <summary>
        /// Creates the protocol.
        /// </summary>
        /// <param name="protocol">The protocol.</param>
        /// <returns>The protocol object, found in the protocol's assembly.</returns>
        IProtocol CreateProtocol(Protocol protocol);
    }
}
