/*
 * Wraps one CalibrationInformation instance so it can travel with an event; it is set once in the
 * constructor.
 */
using System;

namespace Ralvavik.Calibration.Main
{
    public class CalibrationInformationEventArgs : EventArgs
    {
        public CalibrationInformationEventArgs(CalibrationInformation calibrationInformation)
        {
            this.CalibrationInformation = calibrationInformation;
        }

        public CalibrationInformation CalibrationInformation { get; private set; }
    }
}
