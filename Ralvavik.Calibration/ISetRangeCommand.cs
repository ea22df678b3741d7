using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command writing the range of a parameter.
    /// </summary>
    public interface ISetRangeCommand : ICommand
    {
        /// <summary>
        /// Encode the range and the current configuration word.
        /// </summary>
        void Encode(byte sensorAddress, Parameter parameter, Range range, ushort configuration);
    }
}
