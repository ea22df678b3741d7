/*
 * Carries a single serial number string with an event, set once when the object is created.
 */
using System;

namespace Ralvavik.Calibration.Main
{
    public class SerialNumberEventArgs : EventArgs
    {
        public SerialNumberEventArgs(string serialNumber)
        {
            SerialNumber = serialNumber;
        }

        public string SerialNumber { get; private set; }
    }
}
