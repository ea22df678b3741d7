using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command reading the operator and date of a calibration.
    /// </summary>
    public interface IGetCalibrationInformationCommand : ICommand
    {
        /// <summary>
        /// Operator name.
        /// </summary>
        string OperatorName { get; }

        /// <summary>
        /// Date.
        /// </summary>
        string Date { get; }

        /// <summary>
        /// Encode the command for a level and a parameter.
        /// </summary>
        void Encode(byte sensorAddress, Level level, Parameter parameter);

        /// <summary>
        /// Encode the command for the current calibration of a parameter.
        /// </summary>
        void Encode(byte sensorAddress, Parameter parameter);
    }
}
