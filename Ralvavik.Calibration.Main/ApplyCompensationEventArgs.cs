/*
 * Carries a sensor serial number together with a sequence of integer compensation values, keeping
 * both exactly as given in read-only properties.
 */
using System;
using System.Collections.Generic;

namespace Ralvavik.Calibration.Main
{
    public class ApplyCompensationEventArgs : EventArgs
    {
        public ApplyCompensationEventArgs(string serialNumber, IEnumerable<int> compensations)
        {
            SerialNumber = serialNumber;
            Compensations = compensations;
        }

        public string SerialNumber { get; private set; }

        public IEnumerable<int> Compensations { get; private set;}
    }

}
