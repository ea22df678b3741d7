/*
 * Pairs a serial number with a one-byte address, so the address can only be 0 to 255, for
 * address-change events.
 */
using System;

namespace Ralvavik.Calibration.Main
{
    public class ChangeAddressEventArgs : EventArgs
    {
        public ChangeAddressEventArgs(string serialNumber, byte address)
        {
            SerialNumber = serialNumber;
            Address = address;
        }

        public byte Address { get; private set; }

        public string SerialNumber { get; private set; }
    }
}
