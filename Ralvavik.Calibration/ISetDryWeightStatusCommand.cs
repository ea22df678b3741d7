using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command writing the dry weight status of a parameter.
    /// </summary>
    public interface ISetDryWeightStatusCommand : ICommand
    {
        /// <summary>
        /// Encode the status and the current configuration word.
        /// </summary>
        void Encode(byte sensorAddress, Parameter parameter, DryWeightStatus dryWeightStatus, ushort configuration);
    }
}
