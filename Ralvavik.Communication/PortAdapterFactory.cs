using System;
using System.IO.Ports;
using Ralvavik.Common;
using Ralvavik.Resources;

namespace Ralvavik.Communication
{
    /// <summary>
    /// Creates the port adapter matching the kind of port.
    /// </summary>
    public class PortAdapterFactory
    {
        /// <summary>
        /// Creates a port adapter.
        /// </summary>
        /// <param name="port">The kind of port.</param>
        /// <param name="portName">The port name.</param>
        /// <param name="baudRate">The speed.</param>
        /// <param name="dataBits">The data bits.</param>
        /// <param name="stopBits">The stop bits.</param>
        /// <param name="parity">The parity.</param>
        /// <param name="removeEcho">Removes the echo of each command sent.</param>
        /// <returns>The port adapter, not open.</returns>
        public IPortAdapter CreatePortAdapter(Port port, string portName, int baudRate, int dataBits, StopBits stopBits, Parity parity, bool removeEcho)
        {
            switch (port)
            {
                // An RS-485 serial port and a USB converter are both serial ports.
                case Port.SP:
                case Port.USB:
                    return new SerialPortAdapter(portName, baudRate, dataBits, stopBits, parity, removeEcho);
                default:
                    throw new NotSupportedException(Translate.Communication_PortNotSupported);
            }
        }
    }
}
