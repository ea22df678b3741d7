using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command changing an address of a sensor.
    /// </summary>
    public interface ISetAddressCommand : ICommand
    {
        /// <summary>
        /// Encode the current and the new address.
        /// </summary>
        void Encode(byte currentAddress, byte newAddress);
    }
}
