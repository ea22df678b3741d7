using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command reading the SDI-12 address.
    /// </summary>
    public interface IGetSdi12AddressCommand : ICommand
    {
        /// <summary>
        /// SDI-12 address, null when not readable.
        /// </summary>
        byte? Address { get; }

        /// <summary>
        /// Encode the command for a sensor.
        /// </summary>
        void Encode(byte sensorAddress);
    }
}
