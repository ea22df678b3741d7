/*
 * Carries a Parameter and a Range, plus an optional serial number. The two-argument constructor
 * sets SerialNumber to an empty string. The three-argument one chains to it and then replaces that
 * empty string with the serial number given.
 */
using System;

namespace Ralvavik.Calibration.Main
{
    public class RangeEventArgs : EventArgs
    {
        public RangeEventArgs(string serialNumber, Parameter parameter, Range range)
            : this(parameter, range)
        {
            SerialNumber = serialNumber;
        }

        public RangeEventArgs(Parameter parameter, Range range)
        {
            SerialNumber = string.Empty;
            this.Range = range;
            this.Parameter = parameter;
        }

        public string SerialNumber { get; private set; }

        public Range Range { get; private set; }

        public Parameter Parameter { get; private set; }
    }
}
