using System;
using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command validating the calibration of a parameter.
    /// </summary>
    public interface IValidateCalibrationCommand : ICommand
    {
        /// <summary>
        /// Encode the parameter, the operator and the date.
        /// </summary>
        void Encode(byte sensorAddress, Parameter parameter, string operatorName, DateTime date);
    }
}
