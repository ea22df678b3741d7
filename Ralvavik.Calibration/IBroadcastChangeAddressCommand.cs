using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command changing the address of the sensor with a serial number, sent to every sensor.
    /// </summary>
    public interface IBroadcastChangeAddressCommand : ICommand
    {
        /// <summary>
        /// Encode the serial number and the new address.
        /// </summary>
        void Encode(string serialNumber, byte newAddress);
    }
}
