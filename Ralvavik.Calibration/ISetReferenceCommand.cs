using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command writing a reference value.
    /// </summary>
    public interface ISetReferenceCommand : ICommand
    {
        /// <summary>
        /// Encode the reference and its value.
        /// </summary>
        void Encode(byte sensorAddress, Reference reference, float value);
    }
}
